using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Bravilio.NH.LookupValuesServiceReference
{
    [Serializable]
    [GeneratedCode("svcutil", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://services.example/ws/lookupvalues")]
    public class GetLookupValuesForTableAndColumnRequest
    {
        private string tableNameField;

        private string columnNameField;

        [XmlElement(Order = 0)]
        public string tableName
        {
            get { return tableNameField; }
            set { tableNameField = value; }
        }

        [XmlElement(Order = 1)]
        public string columnName
        {
            get { return columnNameField; }
            set { columnNameField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("svcutil", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://services.example/ws/lookupvalues")]
    public class LookupValue
    {
        private string tableNameField;

        private string columnNameField;

        private string valueField;

        private string valDescField;

        private string extraField;

        private string allowedTypesField;

        [XmlElement(Order = 0)]
        public string tableName
        {
            get { return tableNameField; }
            set { tableNameField = value; }
        }

        [XmlElement(Order = 1)]
        public string columnName
        {
            get { return columnNameField; }
            set { columnNameField = value; }
        }

        [XmlElement(Order = 2)]
        public string value
        {
            get { return valueField; }
            set { valueField = value; }
        }

        [XmlElement(Order = 3)]
        public string valDesc
        {
            get { return valDescField; }
            set { valDescField = value; }
        }

        [XmlElement(Order = 4)]
        public string extra
        {
            get { return extraField; }
            set { extraField = value; }
        }

        [XmlElement(Order = 5)]
        public string allowedTypes
        {
            get { return allowedTypesField; }
            set { allowedTypesField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("svcutil", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://services.example/ws/lookupvalues")]
    public class ShutdownRequest
    {
        private string messageField;

        [XmlElement(Order = 0)]
        public string message
        {
            get { return messageField; }
            set { messageField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("svcutil", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://services.example/ws/lookupvalues")]
    public class ShutdownResponse
    {
        private bool successField;

        [XmlElement(Order = 0)]
        public bool success
        {
            get { return successField; }
            set { successField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("svcutil", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://services.example/ws/lookupvalues")]
    public class PingResponse
    {
        private bool successField;

        [XmlElement(Order = 0)]
        public bool success
        {
            get { return successField; }
            set { successField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("svcutil", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://services.example/ws/lookupvalues")]
    public class GetLookupValueRequest
    {
        private string tableNameField;

        private string columnNameField;

        private string valueField;

        private string allowedTypesField;

        [XmlElement(Order = 0)]
        public string tableName
        {
            get { return tableNameField; }
            set { tableNameField = value; }
        }

        [XmlElement(Order = 1)]
        public string columnName
        {
            get { return columnNameField; }
            set { columnNameField = value; }
        }

        [XmlElement(Order = 2)]
        public string value
        {
            get { return valueField; }
            set { valueField = value; }
        }

        [XmlElement(Order = 3)]
        public string allowedTypes
        {
            get { return allowedTypesField; }
            set { allowedTypesField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("svcutil", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://services.example/ws/lookupvalues")]
    public class GetLookupValueResponse
    {
        private LookupValue lookupvalueField;

        [XmlElement(Order = 0)]
        public LookupValue lookupvalue
        {
            get { return lookupvalueField; }
            set { lookupvalueField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("svcutil", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://services.example/ws/lookupvalues")]
    public class GetLookupValuesForTableAndColumnAndAllowedTypesRequest
    {
        private string tableNameField;

        private string columnNameField;

        private string allowedTypesField;

        [XmlElement(Order = 0)]
        public string tableName
        {
            get { return tableNameField; }
            set { tableNameField = value; }
        }

        [XmlElement(Order = 1)]
        public string columnName
        {
            get { return columnNameField; }
            set { columnNameField = value; }
        }

        [XmlElement(Order = 2)]
        public string allowedTypes
        {
            get { return allowedTypesField; }
            set { allowedTypesField = value; }
        }
    }
}
