// Stand-in for the engineering platform (Siemens.Automation.ObjectFrame): not part of this product.
// Additions for the field dialogs of 004_SiemensWelratorHmiGlobalization.
namespace Siemens.Automation.ObjectFrame
{
    public partial struct ObjectId
    {
        /// <summary>The id written as text (braces around it are allowed).</summary>
        public static ObjectId Parse(string text)
        {
            return new ObjectId(text == null ? null : text.Trim().Trim('{', '}'));
        }
    }
}
