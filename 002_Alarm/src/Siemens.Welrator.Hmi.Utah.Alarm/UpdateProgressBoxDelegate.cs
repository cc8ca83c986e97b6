/*
 * Declares a callback that takes a progress box object and its progress text.
 */
namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    public delegate void UpdateProgressBoxDelegate(object progressBox, string progressText);
}
