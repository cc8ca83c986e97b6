/*
 * Tests that run the alarm views, hit list, filter converter, text enhancer and browsing extension
 * against the XML files under data/alarmviews. Each test opens its data file through
 * AlarmViewSession and finds objects by name; the column configurations are then written back as
 * XML, read again, and checked. The filter converter is run directly on SQL-like filter strings,
 * and the expected date and time texts are built with the current culture's short formats.
 */
namespace Tests
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Example;
    using Siemens.Automation.Basics.Browsing;
    using Siemens.Automation.CommonServices.Rtf.FieldInfo;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Alarm;
    using Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Xunit;

    public class AlarmViewsTests
    {
        /// <summary>
        /// The data files are looked up under the test's base directory, so they must sit in
        /// data/alarmviews beside the built assembly.
        /// </summary>
        private static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "alarmviews", name);
        }

        private static HmiObject AlarmControl()
        {
            // Opens views.xml again on each call and returns the object named AlarmControl_1 from
            // it.
            return AlarmViewSession.Find(AlarmViewSession.Open(Data("views.xml")), "AlarmControl_1");
        }

        private static string Filter(HmiObject item, string filter)
        {
            // Converts a raw filter string to its display text with the invariant culture, using a
            // type descriptor context made from the item and a null second argument.
            return new FilterStringTypeConverter().ConvertToString(new HmiTypeDescriptorContext(item, null), CultureInfo.InvariantCulture, filter);
        }

        [Fact]
        public void A5_TheAlarmViewReadsItsColumnsAndFilterAndWritesAChangeBack()
        {
            HmiObject item = AlarmControl();
            AlarmColumnConfig columns = AlarmViewSession.ColumnConfig(item);

            // The columns come back in configured order, and their display names are checked as a
            // whole array.
            Assert.Equal(new[] { "Date", "Time", "Number", "State", "Class", "Alarm text 1" }, columns.Select(c => c.DisplayName).ToArray());
            // GridText takes the item, a column and a property name; the expected texts are the
            // converter's phrasing of the filters stored in views.xml.
            Assert.Equal("Between 10 and 20.", AlarmViewSession.GridText(item, columns.GetByID((int)AlarmBlockID.AlarmNumber), "FilterStringSql"));
            Assert.Equal("In ( Came in, Went out ).", AlarmViewSession.GridText(item, columns.GetByID((int)AlarmBlockID.AlarmState), "FilterStringSql"));
            Assert.Equal("In ( Errors ).", AlarmViewSession.GridText(item, columns.GetByID((int)AlarmBlockID.AlarmClass), "FilterStringSql"));
            // The localized operator alarm collection is turned into documentation lines, and one
            // of them must contain the alarm's name, its number and its process values with their
            // kinds.
            Assert.Contains("Motor on(7): Process value 1; Value; Process value 2; Text",
                AlarmViewSession.Documentation(((ISupportLocalizedPropertyValues)item).GetLocalizedPropertyValue("OperatorAlarmConfigCollection")));

            ((AlarmColumn)columns.GetByID((int)AlarmBlockID.TimeInA)).BlockConfig = false;
            ((IPropertyTable)item)["AlarmColumnConfig"] = columns.Config.OuterXml;

            // Writing the column XML back updates the stored attribute, which must no longer
            // contain that block element text; re-reading then drops Time from the displayed
            // columns.
            Assert.DoesNotContain(">65538<", (string)item.CoreObject.GetAttributeValue("AlarmColumnConfig"));
            Assert.Equal(new[] { "Date", "Number", "State", "Class", "Alarm text 1" }, AlarmViewSession.ColumnConfig(item).Select(c => c.DisplayName).ToArray());

            // A tool bar value that is no button collection clears the hot keys.
            ((IPropertyTable)item)["ToolbarElementCollection"] = null;
            // Assigning null for the tool bar elements leaves an array of thirty zeros in
            // ToolbarHotKeys.
            Assert.Equal(new int[30], (int[])((IPropertyTable)item)["ToolbarHotKeys"]);
        }

        [Fact]
        public void A5_ThePrintAlarmAndTheIndicatorShowTheirColumnsAndAlarmClassesAsText()
        {
            AlarmSession session = AlarmViewSession.Open(Data("views.xml"));
            ISupportLocalizedPropertyValues printAlarm = (ISupportLocalizedPropertyValues)AlarmViewSession.Find(session, "PrintAlarm_1");
            ISupportLocalizedPropertyValues indicator = (ISupportLocalizedPropertyValues)AlarmViewSession.Find(session, "AlarmIndicator_1");

            // The print alarm's visible columns come back as one comma-separated string.
            Assert.Equal("State, Alarm text", printAlarm.GetLocalizedPropertyValue("VisibleColumns"));
            // The indicator's documentation alternates a heading line with its list of alarm
            // classes.
            Assert.Equal(new[] { "Acknowledged alarm classes : ", "Errors", "Pending alarm classes : ", "Errors, Warnings" }, AlarmViewSession.Documentation(indicator.GetLocalizedPropertyValue("ShowAlarmClass")));
        }

        [Fact]
        public void A5_TheColumnConfigurationKeepsOnlyColumnsOfVisibleBlocksAndFallsBackOnBadXml()
        {
            HmiObject item = AlarmControl();
            AlarmColumnConfig columns = AlarmViewSession.ColumnConfig(item);

            // Duration's block is not selected in the device's alarm text blocks: its column cannot be shown.
            columns.SetXmlString("<ColumnConfig><LCID VARTYPE=\"3\">1033</LCID><Column><BlockID VARTYPE=\"3\">65539</BlockID><BlockConfig VARTYPE=\"11\">-1</BlockConfig><Width VARTYPE=\"3\">50</Width><SortIndex VARTYPE=\"3\">0</SortIndex></Column>"
                + "<Column><BlockID VARTYPE=\"3\">65537</BlockID><BlockConfig VARTYPE=\"11\">-1</BlockConfig><Width VARTYPE=\"3\">50</Width><SortIndex VARTYPE=\"3\">3</SortIndex></Column></ColumnConfig>");
            // SetXmlString accepts the Duration column, but with BlockConfig false, even though
            // the XML has -1 there.
            Assert.False(((AlarmColumn)columns.GetByID((int)AlarmBlockID.Duration)).BlockConfig);
            columns.IsDirty = true;
            // After marking the config dirty, the rebuilt XML holds only the other column, and
            // that column keeps its SortIndex of 3.
            Assert.Equal(new[] { "65537" }, columns.Config.SelectNodes("ColumnConfig/Column/BlockID").Cast<System.Xml.XmlNode>().Select(n => n.InnerText).ToArray());
            Assert.Equal("3", columns.Config.SelectSingleNode("ColumnConfig/Column/SortIndex").InnerText);

            // Malformed XML leaves the configuration with no columns at all.
            columns.SetXmlString("<ColumnConfig><Column>");
            Assert.Empty(columns);
        }

        [Fact]
        public void A5_TheHitListKeepsItsStaticColumnsAndTheSortDirectionInTheSortIndexSign()
        {
            HitListColumnConfig hitList = new HitListColumnConfig();
            hitList.SetXmlString("<ColumnConfig><LCID VARTYPE=\"3\">1033</LCID><Column><BlockID VARTYPE=\"3\">983043</BlockID><BlockConfig VARTYPE=\"11\">0</BlockConfig><Width VARTYPE=\"3\">70</Width>"
                + "<SortIndex VARTYPE=\"3\">-2</SortIndex><UseCustomFormat VARTYPE=\"11\">0</UseCustomFormat><FormatString VARTYPE=\"8\">%.1f</FormatString><Name VARTYPE=\"8\">Mean</Name></Column></ColumnConfig>");

            HitListColumn mean = hitList.Cast<HitListColumn>().Single(c => c.BlockID == (int)StaticHitListBlockID.AverageDuration);
            // The XML lists one column, yet the hit list holds nine, so the other static columns
            // are present without being in the XML.
            Assert.Equal(9, hitList.Count);
            // A negative SortIndex of -2 reads as descending.
            Assert.Equal(HitListSortDirection.Descending, mean.SortDirection);
            // UseCustomFormat 0 gives the Archive format type.
            Assert.Equal(HitListFormatType.Archive, mean.FormatType);
            Assert.Equal(70, mean.Width);
            // A static column that the XML leaves out still has its default name.
            Assert.Equal("Frequency", hitList.Cast<HitListColumn>().Single(c => c.BlockID == (int)StaticHitListBlockID.Frequency).Name);
            hitList.IsDirty = true;
            string written = hitList.Config.OuterXml;
            // The direction is written back into the sign, so the written XML keeps -2, and
            // reading it again keeps it descending.
            Assert.Contains("<SortIndex VARTYPE=\"3\">-2</SortIndex>", written);
            hitList.SetXmlString(written);
            Assert.Equal(HitListSortDirection.Descending, hitList.Cast<HitListColumn>().Single(c => c.BlockID == (int)StaticHitListBlockID.AverageDuration).SortDirection);

            // A name with an ampersand or angle brackets is written as XML text and read back.
            hitList.Cast<HitListColumn>().Single(c => c.BlockID == (int)StaticHitListBlockID.AverageDuration).Name = "Mean <s> & max";
            hitList.IsDirty = true;
            hitList.SetXmlString(hitList.Config.OuterXml);
            Assert.Equal("Mean <s> & max", hitList.Cast<HitListColumn>().Single(c => c.BlockID == (int)StaticHitListBlockID.AverageDuration).Name);

            // A filter on the time column alone is a time clause.
            HitListColumn time = new HitListColumn(hitList);
            time.BlockID = (int)AlarmBlockID.TimeInA;
            hitList.Add(time);
            // Adding a TimeInA column whose filter is only a TIMEDATE range makes the hit list
            // report a time-only clause.
            time.FilterStringSql = "TIMEDATE >= '2024-01-01 06:30:00.000' AND TIMEDATE <= '2024-01-01 18:00:00.000'";
            Assert.Equal(TimeAndDateClauseExistenz.Only_Time, hitList.TimeAndDateUsing);
        }

        [Fact]
        public void A5_TheFilterConverterShowsEachKindOfFilterAsText()
        {
            HmiObject item = AlarmControl();

            // A single comparison shows as Equal with the value in quotes, and LIKE shows the
            // pattern together with its % signs.
            Assert.Equal("Equal \"4\".", Filter(item, "PRIORITY = '4'"));
            Assert.Equal("Contains \"%Motor%\" text.", Filter(item, "TEXT1 LIKE '%Motor%'"));
            Assert.Equal("Between 3 and 7.", Filter(item, "MSGNR >= 3 AND MSGNR <= 7"));
            // Quoted and unquoted number bounds give the same Between text.
            Assert.Equal("Between 3 and 7.", Filter(item, "MSGNR >= '3' AND MSGNR <= '7'"));
            // A DATETIME range shows only the two dates in the current culture's short date
            // format.
            Assert.Equal("Between " + new DateTime(2024, 1, 2).ToShortDateString() + " and " + new DateTime(2024, 2, 3).ToShortDateString() + ".",
                Filter(item, "DATETIME >= '2024-01-02 00:00:00.000' AND DATETIME <= '2024-02-03 23:59:59.000'"));
            // A TIMEDATE range shows only the times, so the date part of the bounds does not
            // appear.
            Assert.Equal("Between " + new DateTime(1, 1, 1, 6, 30, 0).ToShortTimeString() + " and " + new DateTime(1, 1, 1, 18, 0, 0).ToShortTimeString() + ".",
                Filter(item, "TIMEDATE >= '2024-01-01 06:30:00.000' AND TIMEDATE <= '2024-01-01 18:00:00.000'"));
            // The five listed state codes are shown as two state names.
            Assert.Equal("In ( Came in, Acknowledged ).", Filter(item, "STATE IN ( 1, 3, 16, 17, 18 )"));
            // A state code that gives no name produces an empty string rather than an empty In
            // list.
            Assert.Equal(string.Empty, Filter(item, "STATE IN ( 4 )"));
        }
        [Fact]
        public void A6_TheTextEnhancerListsTheFieldsOfAnAlarmTextAndTheServiceAnswersForTheAlarm()
        {
            AlarmSession session = AlarmViewSession.Open(Data("texts.xml"));
            HmiObject alarm = AlarmViewSession.Find(session, "Motor_Fault");
            IHmiObject text = ((HmiOnlyAlarm)alarm).AlarmText.GetHmiBaseObject();

            // The fields of the alarm's text are read for en-US and cast to ReferenceFieldInfo,
            // which throws if any field is of another kind.
            var fields = HmiTextEnhancer.GetFieldInfoList(text, CultureInfo.GetCultureInfo("en-US")).Cast<ReferenceFieldInfo>().ToList();
            Assert.Equal(new[] { "Tag", "Text list", "Parameter", "systemParameter" }, fields.Select(f => f.FieldType).ToArray());
            Assert.Equal("Motor_Speed", fields[0].ReferenceLinkList.GetObjectId());
            Assert.Equal(new[] { "Motor_States", "Motor_Status" }, new[] { fields[1].ReferenceLinkList.GetObjectId(0), fields[1].ReferenceLinkList.GetObjectId(1) });
            Assert.Equal("ProcessValue2", fields[2].ReferenceLinkList.GetPropertyToDisplay());
            // For de-DE the dictionary holds a single field, and a null culture gives none.
            Assert.Single(HmiTextEnhancer.GetFieldInfoDictionary(text, CultureInfo.GetCultureInfo("de-DE")));
            Assert.Empty(HmiTextEnhancer.GetFieldInfoList(text, null));

            IAlarmFormattedTextService service = (IAlarmFormattedTextService)((IServiceProvider)alarm).GetService(typeof(IAlarmFormattedTextService));
            // The last valid index maps to ProcessValue10, and an index equal to the maximum gives
            // null.
            Assert.Equal("ProcessValue10", service.GetProcessValuePropertyName(service.MaxNumberOfProcessValues - 1));
            Assert.Null(service.GetProcessValuePropertyName(service.MaxNumberOfProcessValues));
            // Only the device's process value blocks named ProcessValue1 and ProcessValue2 are
            // returned.
            Assert.Equal(new[] { "ProcessValue1", "ProcessValue2" }, service.GetAlarmTextBlocks(alarm.Context, alarm.Device.CoreObject, "ProcessValueBlock").Cast<IHmiObject>().Select(b => b.Name).ToArray());
        }

        [Fact]
        public void A7_TheBrowsingExtensionGivesTheParentGroupClassOrScreenItemOrTheVirtualFolder()
        {
            AlarmSession session = AlarmViewSession.Open(Data("texts.xml"));
            // The extension is loaded by its type name through the working context's DLC manager.
            IGenericBrowserBrowsingExtension extension = (IGenericBrowserBrowsingExtension)session.WorkingContext.DlcManager.Load("Siemens.Welrator.Hmi.Utah.Alarm.AlarmBrowsingExtension");
            // Finds the object by its id and asks for its children with null filters and default
            // collection behavior, returning their names.
            Func<string, string[]> children = id => extension.GetChildren(session.Store.Find(new ObjectId(id)), null, null, null, BrowsableCollectionBehavior.Default)
                .Cast<ICoreObject>().Select(c => c.Name).ToArray();

            Assert.Equal(new[] { "Errors" }, children("Errors_Name"));
            Assert.Equal(new[] { "Group_1" }, children("Group_1_Name"));
            // The alarm's child is the virtual HMI alarms folder.
            Assert.Equal(new[] { "HMI alarms" }, children("Motor_Fault"));
            Assert.Equal(new[] { "AlarmView_1" }, children("AlarmView_1_Caption"));
            // The alarm text and the device give no children.
            Assert.Empty(children("Motor_Fault_Text"));
            Assert.Empty(children("HMI_1"));
        }
    }
}
