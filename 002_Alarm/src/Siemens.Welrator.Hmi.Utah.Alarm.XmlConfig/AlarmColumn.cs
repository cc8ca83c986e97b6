using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
	/// <summary>
	/// Implements the beheaviours of an alarm column.
	/// </summary>
	public sealed class AlarmColumn : ColumnBase, IAlarmColumn, ICustomTransactionHandling
	{
		#region private fields

		private readonly IAlarmColumnConfig m_Parent;

		#endregion
		#region ctor

		/// <summary>
		/// Ctor
		/// </summary>
		public AlarmColumn(IAlarmColumnConfig parent)
		{
			m_Parent = parent;
		}

		#endregion

		#region public functions

		/// <summary>
		/// Transforms the alarm column object to a hit list one.
		/// </summary>
		/// <returns></returns>
		public IHitListColumn ToHitListColumn()
		{
			// Only the base-class properties are copied. The parent reference is not carried over.
			HitListColumn hitListColumn = new HitListColumn();

			// Base class properies
			hitListColumn.BlockID = this.BlockID;
			hitListColumn.BlockConfig = this.BlockConfig;
			hitListColumn.HmiObject = this.HmiObject;
			hitListColumn.SortIndex = this.SortIndex;
			hitListColumn.Width = this.Width;

			return hitListColumn;
		}

		#endregion
		#region overrides

		/// <summary>
		/// Gets the column configuration status.
		/// </summary>
		public override bool BlockConfig
		{
			get
			{
				return base.BlockConfig;
			}
			// The value is dropped without notice unless the parent's message block config has a
			// visible block for this BlockID. Set BlockID and the parent first.
			set
			{
				// If the ParentMessageBlockConfig does not feature the column at all,
				// This call will fail. Otherwise consistency is guaranted.
				if (null != m_Parent &&
					null != m_Parent.ParentMessageBlockConfig &&
					null != m_Parent.ParentMessageBlockConfig.GetByID((AlarmBlockID)BlockID) &&
					m_Parent.ParentMessageBlockConfig.GetByID((AlarmBlockID)BlockID).Visible == true)
				{
					base.BlockConfig = value;
				}
			}
		}

		#endregion
	}//end of class AlarmColumn
}//end of namespace
