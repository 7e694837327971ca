/*
 * Drop-down property grid editor that edits a wait time through a frmWaitTime form, taking an
 * optional upper limit from a WaitTimeAttribute on the property. Only int and double values are
 * loaded into the form and read back from it.
 */
namespace PropertyGridEx
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    public class UIWaitTimeEditor : UITypeEditor
    {
        [AttributeUsage(AttributeTargets.Property)]
        public class WaitTimeAttribute : Attribute
        {
            /// <summary>
            /// Kept as object so the attribute can be declared with either an int or a double
            /// limit.
            /// </summary>
            private object _maximum;

            public object Maximum
            {
                get { return _maximum; }
            }

            public WaitTimeAttribute(object parMaximum)
            {
                _maximum = parMaximum;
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
                var form = new PropertyGridEx.frmWaitTime();

                var waitTimeAttribute = (WaitTimeAttribute)context.PropertyDescriptor.Attributes[typeof(WaitTimeAttribute)];

                if (waitTimeAttribute != null)
                {
                    if (waitTimeAttribute.Maximum != null)
                    {
                        // A double limit is rounded to the nearest int and an int limit is used
                        // directly; a limit of any other type leaves the form's maximum unchanged.
                        if (waitTimeAttribute.Maximum.GetType() == typeof(double))
                        {
                            form.MaxValue = (int)Math.Round((double)waitTimeAttribute.Maximum, 0);
                        }
                    }
                    
                    if (waitTimeAttribute.Maximum != null)
                    {
                        if (waitTimeAttribute.Maximum.GetType() == typeof(int))
                        {
                            int maxWaitTime = (int)waitTimeAttribute.Maximum;
                            form.MaxValue = maxWaitTime;
                        }
                    }
                }

                form._wfes = svc;

                // Math.Round with default rounding rounds halves to the nearest even number, so
                // 2.5 loads as 2 and 3.5 loads as 4.
                if (value.GetType() == typeof(double))
                {
                    form.WaitValue = (int)Math.Round((double)value);
                }
                else if (value.GetType() == typeof(int))
                {
                    var i = (int)value;
                    form.WaitValue = i;
                }

                // Blocks until the drop-down closes.
                svc.DropDownControl(form);

                // For both int and double properties, the form's int value is returned; other
                // values, and the case without an editor service, return the input unchanged.
                if (value.GetType() == typeof(double))
                {
                    value = form.WaitValue;
                }
                else if (value.GetType() == typeof(int))
                {
                    value = form.WaitValue;
                }
            }

            return value;
        }
    }
}
