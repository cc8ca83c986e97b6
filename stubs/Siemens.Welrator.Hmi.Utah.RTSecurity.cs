// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.RTSecurity): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.RTSecurity
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Globalization;
    using System.Reflection;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.DomainServices;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;

    /// <summary>The business object HmiRTAuthorization (its properties are the attributes of its core object).</summary>
    public partial class HmiRTAuthorization : HmiObject
    {
        public int Number { get { return GetAttribute<int>("Number"); } set { SetAttribute("Number", value); } }
        public HmiObjectHandle ShortName { get { return GetAttribute<HmiObjectHandle>("ShortName"); } set { SetAttribute("ShortName", value); } }
    }

    /// <summary>The business object HmiRTGroup (its properties are the attributes of its core object).</summary>
    public partial class HmiRTGroup : HmiObject
    {
        public IGetHmiCollection Authorizations { get { return GetAttribute<IGetHmiCollection>("Authorizations"); } }
        public HmiObjectHandle DisplayName { get { return GetAttribute<HmiObjectHandle>("DisplayName"); } set { SetAttribute("DisplayName", value); } }
        public bool HasAllAuthorizations { get { return GetAttribute<bool>("HasAllAuthorizations"); } set { SetAttribute("HasAllAuthorizations", value); } }
        public int Number { get { return GetAttribute<int>("Number"); } set { SetAttribute("Number", value); } }
        public bool PasswordAging { get { return GetAttribute<bool>("PasswordAging"); } set { SetAttribute("PasswordAging", value); } }
        public IGetHmiCollection Users { get { return GetAttribute<IGetHmiCollection>("Users"); } }
    }

    /// <summary>The business object HmiRTSecuritySettings (its properties are the attributes of its core object).</summary>
    public partial class HmiRTSecuritySettings : HmiObject
    {
        public int Generations { get { return GetAttribute<int>("Generations"); } set { SetAttribute("Generations", value); } }
        public int InvalidAttempts { get { return GetAttribute<int>("InvalidAttempts"); } set { SetAttribute("InvalidAttempts", value); } }
        public bool IsHierarchyLevel { get { return GetAttribute<bool>("IsHierarchyLevel"); } set { SetAttribute("IsHierarchyLevel", value); } }
        public bool IsMinNumericChar { get { return GetAttribute<bool>("IsMinNumericChar"); } set { SetAttribute("IsMinNumericChar", value); } }
        public bool IsMinSpecialChar { get { return GetAttribute<bool>("IsMinSpecialChar"); } set { SetAttribute("IsMinSpecialChar", value); } }
        public bool IsPasswordLogin { get { return GetAttribute<bool>("IsPasswordLogin"); } set { SetAttribute("IsPasswordLogin", value); } }
        public int MinNumPsswd { get { return GetAttribute<int>("MinNumPsswd"); } set { SetAttribute("MinNumPsswd", value); } }
        public bool ModifyInvalidAttempts { get { return GetAttribute<bool>("ModifyInvalidAttempts"); } set { SetAttribute("ModifyInvalidAttempts", value); } }
        public bool PasswordAging { get { return GetAttribute<bool>("PasswordAging"); } set { SetAttribute("PasswordAging", value); } }
        public int ValidDays { get { return GetAttribute<int>("ValidDays"); } set { SetAttribute("ValidDays", value); } }
        public int WarningDays { get { return GetAttribute<int>("WarningDays"); } set { SetAttribute("WarningDays", value); } }
    }

    /// <summary>The business object HmiRTUser (its properties are the attributes of its core object).</summary>
    public partial class HmiRTUser : HmiObject
    {
        public string EncryptedPassword { get { return GetAttribute<string>("EncryptedPassword"); } set { SetAttribute("EncryptedPassword", value); } }
        public IGetHmiCollection Groups { get { return GetAttribute<IGetHmiCollection>("Groups"); } }
        public bool LogoutFlag { get { return GetAttribute<bool>("LogoutFlag"); } set { SetAttribute("LogoutFlag", value); } }
        public int LogoutTime { get { return GetAttribute<int>("LogoutTime"); } set { SetAttribute("LogoutTime", value); } }
        public int Number { get { return GetAttribute<int>("Number"); } set { SetAttribute("Number", value); } }
        public string Password { get { return GetAttribute<string>("Password"); } set { SetAttribute("Password", value); } }
        public bool ValidAssignment { get { return GetAttribute<bool>("ValidAssignment"); } }
    }


}
