/*
 * Declares a parameterless callback that returns an ICoreObject when invoked.
 */
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    internal delegate ICoreObject CoreObjectReturnDelegate();
}
