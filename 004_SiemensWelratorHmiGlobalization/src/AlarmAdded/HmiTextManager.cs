namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>The manager of the HMI texts: gives the business object of each text (core type HmiTextData).</summary>
    [UtahManager]
    [UtahLocal]
    public class HmiTextManager : HmiObjectManager
    {
        public HmiTextManager()
            : base(typeof(HmiText))
        {
        }

        protected override HmiObject CreateBusinessLogic(ICoreObject data, IHmiObject device)
        {
            return new HmiText();
        }
    }
}
