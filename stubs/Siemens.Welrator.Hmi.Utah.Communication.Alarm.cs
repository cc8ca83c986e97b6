// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Communication): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Communication
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>A connection of the HMI device to a PLC.</summary>
    public partial interface IHmiConnection : IHmiObject
    {
    }

    /// <summary>The manager of the connections.</summary>
    public partial interface IConnectionManager
    {
    }

    /// <summary>The core data of a connection.</summary>
    public partial class HmiConnectionData
    {
        public const string FullName = "Siemens.Welrator.Hmi.Utah.Communication.HmiConnectionData";
        public const string RawDataTags = "RawDataTags";
    }
}
