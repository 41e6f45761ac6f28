/*
 * Hosts the ActiveX control named by the class id in a Windows Forms AxHost and, once AxHost has
 * created it, casts the control to ICAClientProp and keeps that reference; no other members are
 * exposed.
 */
namespace AxWFICALib
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing.Design;
    
    [DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{238f6f85-b8b4-11cf-8771-00a024541ee3}")]
    public class AxICAClientPropClass : AxHost
    {
        private WFICALib.ICAClientProp ocx;
    
        public AxICAClientPropClass() :
            base("238f6f85-b8b4-11cf-8771-00a024541ee3")
        {
        }
    
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = (WFICALib.ICAClientProp) this.GetOcx();
            }
            catch (System.Exception)
            {
            }
        }
    }
}
