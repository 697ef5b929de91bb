using System;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Xml.Serialization;

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://service.rzzo.rs/")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class Response
{
    private string brojField;
    private string broj_ZK_nosilacField;
    private string broj_zkField;
    private string datum_odjaveField;
    private string datum_ponistavanjaField;
    private string filijalaField;
    private string imeField;
    private string ime_nosiocaField;
    private string ispostavaField;
    private string jmbgField;
    private string jmbg_nosiocaField;
    private string lboField;
    private string lbo_nosilacField;
    private string ooField;
    private string opstinaField;
    private string overena_doField;
    private string pooField;
    private string prezimeField;
    private string prezime_nosiocaField;
    private string srednje_imeField;
    private string srodstvoField;
    private string trajnoField;
    private string ulicaField;
    private string upField;

    public bool isOK()
    {
        return (broj_zk != null && broj_zk.Length > 0);
    }

    public bool isVazeca()
    {
        return (isOK() && isOverena() && !isPonistena());
    }

    public bool isOverena()
    {
        return (isOK() && ("1".Equals(trajno) ||
            (overena_do != null && overena_do.Length > 0 && overena_do.CompareTo(DateTime.Today.ToString("yyyy-MM-dd")) >= 0)));
    }

    public bool isPonistena()
    {
        return (isOK() && (datum_ponistavanja != null && datum_ponistavanja.Length > 0 &&
            datum_ponistavanja.CompareTo(DateTime.Today.ToString("yyyy-MM-dd")) < 0));
    }

    public bool isTrajna()
    {
        return (isOK() && "1".Equals(trajno));
    }

    public DateTime OverenaDo()
    {
        return DajDatum(overena_do);
    }

    public DateTime DatPrest()
    {
        return DajDatum(datum_ponistavanja);
    }

    public static DateTime DajDatum(string cDatum)
    {
        if (cDatum == null)
            return DateTime.MinValue;

        DateTime myDate;
        if (DateTime.TryParseExact(cDatum, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out myDate))
            return myDate;
        else
            return DateTime.MinValue;
    }

    public DateTime JMBGToDatRodj()
    {
        DateTime myDate = DateTime.MinValue;

        if (jmbg == null) 
            return DateTime.MinValue;

        try
        {
            int dan    = Convert.ToInt32(jmbg.Substring(0,2));
            int mes    = Convert.ToInt32(jmbg.Substring(2,2));
            int godina = Convert.ToInt32(jmbg.Substring(4,3));
            if (godina <= 500)
                godina += 2000;
            else
                godina += 1000;

            myDate = new DateTime(godina, mes, dan);
        }
        catch (Exception)
        {
        }

        return myDate;
    }

    public string toXML()
    {
        return 
        "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n" +
        "<response>\r\n" +
        "  <lbo>"                + lbo                + "</lbo>\r\n" +
        "  <broj_zk>"            + broj_zk            + "</broj_zk>\r\n" +
        "  <jmbg>"               + jmbg               + "</jmbg>\r\n" +
        "  <prezime>"            + prezime            + "</prezime>\r\n" +
        "  <ime>"                + ime                + "</ime>\r\n" +
        "  <trajno>"             + trajno             + "</trajno>\r\n" +
        "  <overena_do>"         + overena_do         + "</overena_do>\r\n" +
        "  <datum_ponistavanja>" + datum_ponistavanja + "</datum_ponistavanja>\r\n" +
        "  <oo>"                 + oo                 + "</oo>\r\n" +
        "  <poo>"                + poo                + "</poo>\r\n" +
        "  <filijala>"           + filijala           + "</filijala>\r\n" +
        "  <ispostava>"          + ispostava          + "</ispostava>\r\n" +
        "  <broj>"               + broj               + "</broj>\r\n" +
        "  <datum_odjave>"       + datum_odjave       + "</datum_odjave>\r\n" +
        "  <opstina>"            + opstina            + "</opstina>\r\n" +
        "  <ulica>"              + ulica              + "</ulica>\r\n" +
        "  <srednje_ime>"        + srednje_ime        + "</srednje_ime>\r\n" +
        "  <jmbg_nosioca>"       + jmbg_nosioca       + "</jmbg_nosioca>\r\n" +
        "  <ime_nosioca>"        + ime_nosioca        + "</ime_nosioca>\r\n" +
        "  <prezime_nosioca>"    + prezime_nosioca    + "</prezime_nosioca>\r\n" +
        "  <broj_zk_nosilac>"    + broj_ZK_nosilac    + "</broj_zk_nosilac>\r\n" +
        "  <lbo_nosilac>"        + lbo_nosilac        + "</lbo_nosilac>\r\n" +
        "  <srodstvo>"           + srodstvo           + "</srodstvo>\r\n" +
        "  <up>"                 + up                 + "</up>\r\n" +
        "</response>";
    }

    public string toTXT()
    {
        return 
        lbo                + "\r\n" +
        broj_zk            + "\r\n" +
        jmbg               + "\r\n" +
        prezime            + "\r\n" +
        ime                + "\r\n" +
        trajno             + "\r\n" +
        overena_do         + "\r\n" +
        datum_ponistavanja + "\r\n" +
        oo                 + "\r\n" +
        poo                + "\r\n" +
        filijala           + "\r\n" +
        ispostava          + "\r\n" +
        broj               + "\r\n" +
        datum_odjave       + "\r\n" +
        opstina            + "\r\n" +
        ulica              + "\r\n" +
        srednje_ime        + "\r\n" +
        jmbg_nosioca       + "\r\n" +
        ime_nosioca        + "\r\n" +
        prezime_nosioca    + "\r\n" +
        broj_ZK_nosilac    + "\r\n" +
        lbo_nosilac        + "\r\n" +
        srodstvo           + "\r\n" +
        up;
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
    public string broj
    {
        get { return this.brojField; }
        set { this.brojField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
    public string broj_ZK_nosilac
    {
        get { return this.broj_ZK_nosilacField; }
        set { this.broj_ZK_nosilacField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
    public string broj_zk
    {
        get { return this.broj_zkField; }
        set { this.broj_zkField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
    public string datum_odjave
    {
        get { return this.datum_odjaveField; }
        set { this.datum_odjaveField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
    public string datum_ponistavanja
    {
        get { return this.datum_ponistavanjaField; }
        set { this.datum_ponistavanjaField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
    public string filijala
    {
        get { return this.filijalaField; }
        set { this.filijalaField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 6)]
    public string ime
    {
        get { return this.imeField; }
        set { this.imeField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 7)]
    public string ime_nosioca
    {
        get { return this.ime_nosiocaField; }
        set { this.ime_nosiocaField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 8)]
    public string ispostava
    {
        get { return this.ispostavaField; }
        set { this.ispostavaField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 9)]
    public string jmbg
    {
        get { return this.jmbgField; }
        set { this.jmbgField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 10)]
    public string jmbg_nosioca
    {
        get { return this.jmbg_nosiocaField; }
        set { this.jmbg_nosiocaField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 11)]
    public string lbo
    {
        get { return this.lboField; }
        set { this.lboField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 12)]
    public string lbo_nosilac
    {
        get { return this.lbo_nosilacField; }
        set { this.lbo_nosilacField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 13)]
    public string oo
    {
        get { return this.ooField; }
        set { this.ooField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 14)]
    public string opstina
    {
        get { return this.opstinaField; }
        set { this.opstinaField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 15)]
    public string overena_do
    {
        get { return this.overena_doField; }
        set { this.overena_doField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 16)]
    public string poo
    {
        get { return this.pooField; }
        set { this.pooField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 17)]
    public string prezime
    {
        get { return this.prezimeField; }
        set { this.prezimeField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 18)]
    public string prezime_nosioca
    {
        get { return this.prezime_nosiocaField; }
        set { this.prezime_nosiocaField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 19)]
    public string srednje_ime
    {
        get { return this.srednje_imeField; }
        set { this.srednje_imeField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 20)]
    public string srodstvo
    {
        get { return this.srodstvoField; }
        set { this.srodstvoField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 21)]
    public string trajno
    {
        get { return this.trajnoField; }
        set { this.trajnoField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 22)]
    public string ulica
    {
        get { return this.ulicaField; }
        set { this.ulicaField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 23)]
    public string up
    {
        get { return this.upField; }
        set { this.upField = value; }
    }

    public Response()
    {
    }
}

// =================================================

[MessageContract(WrapperName = "GetInsuranceDataL", WrapperNamespace = "http://service.rzzo.rs/", IsWrapped = true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public class GetInsuranceDataLRequest
{
    [MessageBodyMember(Namespace = "http://service.rzzo.rs/", Order = 0)]
    [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string zk;

    public GetInsuranceDataLRequest()
    {
    }

    public GetInsuranceDataLRequest(string zk)
    {
        this.zk = zk;
    }
}

// =================================================

[MessageContract(WrapperName = "GetInsuranceDataLResponse", WrapperNamespace = "http://service.rzzo.rs/", IsWrapped = true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public class GetInsuranceDataLResponse
{
    [MessageBodyMember(Namespace = "http://service.rzzo.rs/", Order = 0)]
    [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string @return;

    public GetInsuranceDataLResponse()
    {
    }

    public GetInsuranceDataLResponse(string @return)
    {
        this.@return = @return;
    }
}

// =================================================

[MessageContract(WrapperName = "GetInsuranceDataF", WrapperNamespace = "http://service.rzzo.rs/", IsWrapped = true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public class GetInsuranceDataFRequest
{
    [MessageBodyMember(Namespace = "http://service.rzzo.rs/", Order = 0)]
    [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Request req;

    public GetInsuranceDataFRequest()
    {
    }

    public GetInsuranceDataFRequest(Request req)
    {
        this.req = req;
    }
}

// =================================================

[MessageContract(WrapperName = "GetInsuranceDataFResponse", WrapperNamespace = "http://service.rzzo.rs/", IsWrapped = true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public class GetInsuranceDataFResponse
{
    [MessageBodyMember(Namespace = "http://service.rzzo.rs/", Order = 0)]
    [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Response @return;

    public GetInsuranceDataFResponse()
    {
    }

    public GetInsuranceDataFResponse(Response @return)
    {
        this.@return = @return;
    }
}

// =================================================

[MessageContract(WrapperName = "CheckConnection", WrapperNamespace = "http://service.rzzo.rs/", IsWrapped = true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public class CheckConnectionRequest
{
    public CheckConnectionRequest()
    {
    }
}

// =================================================

[MessageContract(WrapperName = "CheckConnectionResponse", WrapperNamespace = "http://service.rzzo.rs/", IsWrapped = true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
public class CheckConnectionResponse
{
    [MessageBodyMember(Namespace = "http://service.rzzo.rs/", Order = 0)]
    [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool @return;

    public CheckConnectionResponse()
    {
    }

    public CheckConnectionResponse(bool @return)
    {
        this.@return = @return;
    }
}

// =================================================

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class RzzoServiceClient : System.ServiceModel.ClientBase<RzzoService>, RzzoService
{
    public bool IsConnected = false;

    public RzzoServiceClient()
    {
    }
    
    public RzzoServiceClient(string endpointConfigurationName) : 
            base(endpointConfigurationName)
    {
    }
    
    public RzzoServiceClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress)
    {
    }
    
    public RzzoServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress)
    {
    }
    
    public RzzoServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress)
    {
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetInsuranceDataFResponse RzzoService.GetInsuranceDataF(GetInsuranceDataFRequest request)
    {
        return base.Channel.GetInsuranceDataF(request);
    }
    
    public Response GetInsuranceDataF(Request req)
    {
        GetInsuranceDataFRequest inValue = new GetInsuranceDataFRequest();
        inValue.req = req;
        GetInsuranceDataFResponse retVal = ((RzzoService)(this)).GetInsuranceDataF(inValue);
        return retVal.@return;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    GetInsuranceDataLResponse RzzoService.GetInsuranceDataL(GetInsuranceDataLRequest request)
    {
        return base.Channel.GetInsuranceDataL(request);
    }
    
    public string GetInsuranceDataL(string zk)
    {
        GetInsuranceDataLRequest inValue = new GetInsuranceDataLRequest();
        inValue.zk = zk;
        GetInsuranceDataLResponse retVal = ((RzzoService)(this)).GetInsuranceDataL(inValue);
        return retVal.@return;
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    CheckConnectionResponse RzzoService.CheckConnection(CheckConnectionRequest request)
    {
        return base.Channel.CheckConnection(request);
    }

    public bool CheckConnection()
    {
        CheckConnectionRequest inValue = new CheckConnectionRequest();
        CheckConnectionResponse retVal = ((RzzoService)(this)).CheckConnection(inValue);
        IsConnected = retVal.@return;
        return retVal.@return;
    }
}
