namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    using System;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>The column configuration of a hit list.</summary>
    public interface IHitListColumnConfig : IConfigBase<HitListColumn>
    {

    }
}
