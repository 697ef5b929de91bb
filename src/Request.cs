using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://service.rzzo.rs/")]
public partial class Request
{
   private string lboField;

   private string zkField;

   /// <remarks/>
   [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
   public string lbo
   {
      get
      {
         return this.lboField;
      }
      set
      {
         this.lboField = value;
      }
   }

   /// <remarks/>
   [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
   public string zk
   {
      get
      {
         return this.zkField;
      }
      set
      {
         this.zkField = value;
      }
   }

   public override string ToString()
   {
     if (!string.IsNullOrEmpty(lbo))
       return "LBO=" + lbo;
     else if (!string.IsNullOrEmpty(zk))
       return "ZK=" + zk;
     return "";
   }
}
