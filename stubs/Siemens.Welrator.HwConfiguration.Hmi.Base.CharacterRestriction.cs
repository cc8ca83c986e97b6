// Stand-in for the engineering platform (Siemens.Welrator.HwConfiguration.Hmi.Base.CharacterRestriction): not part of this product.
namespace Siemens.Welrator.HwConfiguration.Hmi.Base.CharacterRestriction
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>The characters a device allows in its texts.</summary>
    public partial interface ICharacterRestrictionService
    {
    }

}
