// Stand-in for the engineering platform (Siemens.Welrator.HwConfiguration.Hmi.Model): not part of this product.
namespace Siemens.Welrator.HwConfiguration.Hmi.Model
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

    public enum AccessPoint1Enum
    {

    }

    public enum AccessPoint2Enum
    {

    }

    public enum AccessPointMasterEnum
    {

    }

    public enum DeltaTransferModeEnum
    {

    }

    public enum NoExternalTimeSourceEnum
    {

    }

    public enum SendOnceEnum
    {

    }

    public enum SerialBaudRateEnum
    {

    }

    public enum TransferModeEnum
    {

    }
}
