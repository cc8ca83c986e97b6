/*
 * Registers a manager that creates HmiUserEvent objects through the internal factory, ignoring the
 * data and device arguments.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using CoreObject=Siemens.Automation.ObjectFrame.CoreObject;
using Siemens.Automation.Basics;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    [UtahLocal]
    [UtahManager]
    public class UserEventManager : HmiOnlyAlarmManager
    {
        #region Registration

        /// <summary>
        /// Binds the manager to HmiUserEvent through the base constructor.
        /// </summary>
        public UserEventManager()
            : base(typeof(HmiUserEvent))
        { }

        #endregion

        protected override HmiObject CreateBusinessLogic(ICoreObject data, IHmiObject device)
        {
            return HmiUserEvent.CreateHmiUserEvent();
        }
    }
}
