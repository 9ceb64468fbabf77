using System;
using System.ComponentModel;
using System.Windows.Forms;
using WinHeist.Utils;

namespace WinHeist.Forms
{
    /// <summary>
    /// The options dialog. Its property grid edits the settings through ConfigurationOptions,
    /// whose setters store each change at once and refuse a value they do not accept.
    /// </summary>
    public partial class ConfigForm : Form
    {
        public ConfigForm()
        {
            InitializeComponent();
            propertyGrid1.SelectedObject = new OptionsView(new ConfigurationOptions());
        }

        /// <summary>
        /// Hands the options to the grid. Mono's property grid drops an exception thrown by a
        /// setter without a word, so each property goes through an AlertingProperty.
        /// </summary>
        private class OptionsView : CustomTypeDescriptor
        {
            private readonly ConfigurationOptions _options;

            public OptionsView(ConfigurationOptions options)
            {
                _options = options;
            }

            public override PropertyDescriptorCollection GetProperties()
            {
                return GetProperties(null);
            }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(_options, attributes);
                PropertyDescriptor[] wrapped = new PropertyDescriptor[props.Count];
                for (int i = 0; i < props.Count; i++)
                {
                    wrapped[i] = new AlertingProperty(props[i], _options);
                }
                return new PropertyDescriptorCollection(wrapped);
            }

            public override object GetPropertyOwner(PropertyDescriptor pd)
            {
                return _options;
            }
        }

        /// <summary>
        /// One option as the grid sees it. A setter's refusal is shown with its own message and
        /// the stored value stays.
        /// </summary>
        private class AlertingProperty : PropertyDescriptor
        {
            private readonly PropertyDescriptor _inner;
            private readonly ConfigurationOptions _options;

            public AlertingProperty(PropertyDescriptor inner, ConfigurationOptions options)
                : base(inner)
            {
                _inner = inner;
                _options = options;
            }

            public override Type ComponentType
            {
                get { return _inner.ComponentType; }
            }

            public override bool IsReadOnly
            {
                get { return _inner.IsReadOnly; }
            }

            public override Type PropertyType
            {
                get { return _inner.PropertyType; }
            }

            public override bool CanResetValue(object component)
            {
                return false;
            }

            public override void ResetValue(object component)
            {
            }

            public override bool ShouldSerializeValue(object component)
            {
                return _inner.ShouldSerializeValue(_options);
            }

            public override object GetValue(object component)
            {
                return _inner.GetValue(_options);
            }

            public override void SetValue(object component, object value)
            {
                try
                {
                    _inner.SetValue(_options, value);
                }
                catch (Exception ex)
                {
                    Helper.Alert(ex.GetBaseException().Message);
                }
            }
        }
    }
}
