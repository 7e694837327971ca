/*
 * Drop-down property grid editor for a set of weekdays stored as an int bit mask, with one bit per
 * day. WeekDayAttribute on the property supplies the days preloaded into a frmWeekDay form. After
 * the form is confirmed, the attribute receives the chosen days and yields the new mask as the
 * property value. Per-day boolean properties translate between the mask and checkbox-style values.
 */
namespace PropertyGridEx
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    public class UIWeekDayEditor : UITypeEditor
    {
        [AttributeUsage(AttributeTargets.Property)]
        public class WeekDayAttribute : Attribute
        {
            private int weekDays;

            /// <summary>
            /// Monday is bit 0 and Sunday is bit 6, so all seven days give 0x7F, and None is 0.
            /// </summary>
            public enum weekDaysBit : int
            {
                None = 0,
                Monday = 0x01,
                Tuesday = 0x02,
                Wednesday = 0x04,
                Thursday = 0x08,
                Friday = 0x10,
                Saturday = 0x20,
                Sunday = 0x40,
            }

            /// <summary>
            /// Raw mask: setting it replaces every day at once, and bits above 0x40 are kept as
            /// given.
            /// </summary>
            public int WeekDays
            {
                get { return weekDays; }
                set { weekDays = value; }
            }

            /// <summary>
            /// Sets or clears only the bits in parMask; for 0x05 (Monday and Wednesday), setting
            /// Tuesday gives 0x07, and then clearing Monday gives 0x06.
            /// </summary>
            private int SetBit(int parField, int parMask, bool parValue)
            {
                int ret = 0;

                if (parValue == true)
                    ret = parField | parMask;
                else
                    ret = parField & ~parMask;

                return ret;
            }

            /// <summary>
            /// Returns true when any bit of parMask is set in parField.
            /// </summary>
            private bool isSet(int parField, int parMask)
            {
                bool ret = (parField & parMask) != 0;

                return ret;
            }

            public bool Monday
            {
                get { return isSet(weekDays, (int)weekDaysBit.Monday); }
                set { weekDays = SetBit(weekDays, (int)weekDaysBit.Monday, value); }
            }

            public bool Tuesday
            {
                get { return isSet(weekDays, (int)weekDaysBit.Tuesday); }
                set { weekDays = SetBit(weekDays, (int)weekDaysBit.Tuesday, value); }
            }

            public bool Wednesday
            {
                get { return isSet(weekDays, (int)weekDaysBit.Wednesday); }
                set { weekDays = SetBit(weekDays, (int)weekDaysBit.Wednesday, value); }
            }

            public bool Thursday
            {
                get { return isSet(weekDays, (int)weekDaysBit.Thursday); }
                set { weekDays = SetBit(weekDays, (int)weekDaysBit.Thursday, value); }
            }

            public bool Friday
            {
                get { return isSet(weekDays, (int)weekDaysBit.Friday); }
                set { weekDays = SetBit(weekDays, (int)weekDaysBit.Friday, value); }
            }

            public bool Saturday
            {
                get { return isSet(weekDays, (int)weekDaysBit.Saturday); }
                set { weekDays = SetBit(weekDays, (int)weekDaysBit.Saturday, value); }
            }

            public bool Sunday
            {
                get { return isSet(weekDays, (int)weekDaysBit.Sunday); }
                set { weekDays = SetBit(weekDays, (int)weekDaysBit.Sunday, value); }
            }

            public WeekDayAttribute()
            {

            }

            /// <summary>
            /// Stores the mask as given, with no range check, and reports true.
            /// </summary>
            public bool Set(int parWeekDays)
            {
                bool ret = false;

                try
                {
                    weekDays = parWeekDays;
                    ret = true;
                }
                catch { }

                return ret;
            }
        }


        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        [RefreshProperties(RefreshProperties.All)]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var svc = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

            // Don't even bother to continue if we don't have a service
            if (svc != null)
            {
                var form = new PropertyGridEx.frmWeekDay();

                // The checkboxes are preloaded from the attribute's mask, not from the incoming
                // value; without the attribute they are left as the form sets them.
                var weekDayAttribute = (WeekDayAttribute)context.PropertyDescriptor.Attributes[typeof(WeekDayAttribute)];

                if (weekDayAttribute != null)
                {
                    form.Monday = weekDayAttribute.Monday;
                    form.Tuesday = weekDayAttribute.Tuesday;
                    form.Wednesday = weekDayAttribute.Wednesday;
                    form.Thursday = weekDayAttribute.Thursday;
                    form.Friday = weekDayAttribute.Friday;
                    form.Saturday = weekDayAttribute.Saturday;
                    form.Sunday = weekDayAttribute.Sunday;
                }

                // The form receives the service before the drop-down is shown.
                form._wfes = svc;
                svc.DropDownControl(form);

                // Only an OK result writes back; any other result returns the original value.
                if (form.DialogResult == DialogResult.OK)
                {
                    // A property without the attribute gets a fresh one whose mask starts at 0, so
                    // only the boxes checked in the form end up set.
                    if (weekDayAttribute == null)
                        weekDayAttribute = new WeekDayAttribute();

                    // The attribute instance read above is updated in place, day by day, before
                    // its mask becomes the returned value; with Monday and Friday checked, that
                    // value is 0x11.
                    weekDayAttribute.Monday = form.Monday;
                    weekDayAttribute.Tuesday = form.Tuesday;
                    weekDayAttribute.Wednesday = form.Wednesday;
                    weekDayAttribute.Thursday = form.Thursday;
                    weekDayAttribute.Friday = form.Friday;
                    weekDayAttribute.Saturday = form.Saturday;
                    weekDayAttribute.Sunday = form.Sunday;

                    value = weekDayAttribute.WeekDays;
                }
            }

            return value;
        }
    }
}
