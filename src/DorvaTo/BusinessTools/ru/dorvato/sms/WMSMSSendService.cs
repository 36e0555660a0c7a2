namespace DorvaTo.BusinessTools.ru.dorvato.sms {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void SendSingleSMSCompletedEventHandler(object sender, SendSingleSMSCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetSMSStatusCompletedEventHandler(object sender, GetSMSStatusCompletedEventArgs e);
}
