using System;
using Siemens.Automation.CommonServices;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// Provides mechanism to add feedback.
    /// </summary>
    public class FeedbackAdapter
    {
        /// <summary>
        /// The feedback service to use.
        /// </summary>
        private IFeedbackService m_FeedbackService = null;

        /// <summary>
        /// Gets the feedback service.
        /// </summary>
        /// <value>The feedback service.</value>
        private IFeedbackService FeedbackService
        {
            get
            {
                return m_FeedbackService;
            }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="FeedbackAdapter"/> class.
        /// </summary>
        /// <param name="service">The feedback service to use.</param>
        public FeedbackAdapter(IFeedbackService service)
        {
            // Null is rejected here, so FeedbackService never returns null, because the field is
            // only assigned in this constructor.
            if (service == null)
            {
                throw new ArgumentNullException("service");
            }
            m_FeedbackService = service;
        }

        /// <summary>
        /// Logs the specified service number.
        /// </summary>
        /// <param name="serviceNumber">The service number.</param>
        /// <param name="errorNumber">The error number.</param>
        public void Log(int serviceNumber, int errorNumber)
        {
        }
    }
}
