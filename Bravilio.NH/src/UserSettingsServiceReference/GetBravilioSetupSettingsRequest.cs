using System;

namespace Bravilio.NH.UserSettingsServiceReference
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0"), System.SerializableAttribute(), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://ngs.zallenix.com/ws/usersettings")]
    public partial class GetBravilioSetupSettingsRequest
    {

        private string staffIdField;

        private string settingTypeField;

        private string settingField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 0)]
        public string staffId
        {
            get
            {
                return this.staffIdField;
            }
            set
            {
                this.staffIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1)]
        public string settingType
        {
            get
            {
                return this.settingTypeField;
            }
            set
            {
                this.settingTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 2)]
        public string setting
        {
            get
            {
                return this.settingField;
            }
            set
            {
                this.settingField = value;
            }
        }
    }
}
