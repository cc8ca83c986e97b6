namespace Siemens.Welrator.Hmi.Utah.Logging
{
  using System.Globalization;
  using System.Resources;
  using System.Text.RegularExpressions;

  using Siemens.Automation.Basics;
  using Siemens.Welrator.Hmi.Utah.Common.Base;
           
  /// <summary>
  /// user input constraints that check the input against a regular expression
  /// </summary>
  public class LoggingUserInputConstraints : BasicUserInputConstraints
  {
    private Regex matchRegExp;

    private ResourceManager resMgr;

    private string errorResId = string.Empty;

    /// <summary>
    /// Initializes a new instance of a LoggingUserInputConstraints object.
    /// </summary>
    /// <param name="matchRegExp">The match reg exp.</param>
    /// <param name="errorResId">The error res id.</param>
    public LoggingUserInputConstraints(Regex matchRegExp, string errorResId) : base(new char[] {})
    {
      this.matchRegExp = matchRegExp;
      this.errorResId = errorResId;
    }

    /// <summary>
    /// Initializes a new instance of a LoggingUserInputConstraints object.
    /// </summary>
    /// <param name="matchRegExp">The match reg exp.</param>
    /// <param name="errorResId">The error res id.</param>
    /// <param name="maxlength">The maxlength.</param>
    public LoggingUserInputConstraints(Regex matchRegExp, string errorResId , int maxlength) : base(new char[] { })
    {
      this.matchRegExp = matchRegExp;
      this.errorResId = errorResId;
      this.MaxLength = maxlength;
    }

    /// <summary>
    /// Matches the advanced constraints.
    /// </summary>
    /// <param name="prevValue">Old value</param>
    /// <param name="newValue">New value</param>
    /// <param name="userMessage">Message to the user</param>
    /// <returns>True if match is ok, else false.</returns>
    protected override bool DoMatchAdvancedConstraints(string prevValue, string newValue, out MultiLanguageString userMessage)
    {
      bool retValue = true;

      // IsMatch succeeds if the pattern matches anywhere in newValue unless the pattern itself is
      // anchored. newValue must not be null, and matchRegExp must have been passed non-null.
      if (matchRegExp.IsMatch(newValue))
      {
        retValue = true;
        // Success reports no message. Callers test the return value, not userMessage.
        userMessage = null;
      }
      else
      {
        retValue = false;

        userMessage = new MultiLanguageString(this.GetErrorString(errorResId));
      }

      return retValue;
    }

    /// <summary>
    /// Gets the error string.
    /// </summary>
    /// <param name="resId">The res id.</param>
    /// <returns>Return the localized error string.</returns>
    private string GetErrorString(string resId)
    {
      string retValue = string.Empty;
      
      if (this.resMgr == null)
      {
        // The resource base name comes from the runtime type, so a derived class looks up its own
        // resources. The manager is created only when the first mismatch needs a message.
        this.resMgr = new ResourceManager(this.GetType());
      }

      if (this.resMgr != null)
      {
        // GetString yields null when errorResId has no entry, so the message text may be null.
        retValue = this.resMgr.GetString(resId, CultureInfo.CurrentUICulture);
      }

      return retValue;
    }
  }
}
