namespace BrasaTro.garmevik
{
    using System.CodeDom.Compiler;

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void CheckUserCompletedEventHandler(object sender, CheckUserCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void app_updateCompletedEventHandler(object sender, app_updateCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void cust_addCompletedEventHandler(object sender, cust_addCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void cust_delCompletedEventHandler(object sender, cust_delCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void cust_xgCompletedEventHandler(object sender, cust_xgCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void custlxr_addCompletedEventHandler(object sender, custlxr_addCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void custlxr_delCompletedEventHandler(object sender, custlxr_delCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void custlxr_xgCompletedEventHandler(object sender, custlxr_xgCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void custsale_addCompletedEventHandler(object sender, custsale_addCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void custsale_delCompletedEventHandler(object sender, custsale_delCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void custsale_xgCompletedEventHandler(object sender, custsale_xgCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void custsrv_addCompletedEventHandler(object sender, custsrv_addCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void custsrv_delCompletedEventHandler(object sender, custsrv_delCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void custsrv_xgCompletedEventHandler(object sender, custsrv_xgCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void get_custCompletedEventHandler(object sender, get_custCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void get_custlxrCompletedEventHandler(object sender, get_custlxrCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void get_custsaleCompletedEventHandler(object sender, get_custsaleCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void get_custsrvCompletedEventHandler(object sender, get_custsrvCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void get_leftnumCompletedEventHandler(object sender, get_leftnumCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void get_smshisCompletedEventHandler(object sender, get_smshisCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void get_smsstatusCompletedEventHandler(object sender, get_smsstatusCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void password_xgCompletedEventHandler(object sender, password_xgCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void passwordsrv_xgCompletedEventHandler(object sender, passwordsrv_xgCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void sms_addCompletedEventHandler(object sender, sms_addCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void sms_add_byroadCompletedEventHandler(object sender, sms_add_byroadCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void sms_delCompletedEventHandler(object sender, sms_delCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void sms_getreginfoCompletedEventHandler(object sender, sms_getreginfoCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void sms_getwaitforsendCompletedEventHandler(object sender, sms_getwaitforsendCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void sms_regCompletedEventHandler(object sender, sms_regCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void sms_setstatusCompletedEventHandler(object sender, sms_setstatusCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void sms_updregCompletedEventHandler(object sender, sms_updregCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void video_getmxCompletedEventHandler(object sender, video_getmxCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void website_geturlCompletedEventHandler(object sender, website_geturlCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.5483")]
    public delegate void website_srvCompletedEventHandler(object sender, website_srvCompletedEventArgs e);
}
