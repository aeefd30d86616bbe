// Stand-in for the VSTO ribbon runtime.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Tools.Word
{
    public class ApplicationFactory : Ribbon.RibbonFactory
    {
        public Ribbon.RibbonFactory GetRibbonFactory() { return this; }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public class RibbonUIEventArgs : EventArgs { }
    public class RibbonControlEventArgs : EventArgs { }

    public class RibbonFactory
    {
        internal RibbonBase Ribbon;
        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }
        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }
        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }
        public RibbonLabel CreateRibbonLabel() { return new RibbonLabel(); }
    }

    public class RibbonBase : System.ComponentModel.Component
    {
        public RibbonFactory Factory;
        public List<RibbonTab> Tabs = new List<RibbonTab>();
        public event EventHandler<RibbonUIEventArgs> Load;
        public RibbonBase(RibbonFactory factory) { Factory = factory; factory.Ribbon = this; }
        /// <summary>
        /// Load is raised only by this call, unlike VSTO, where Office raises it when the ribbon
        /// loads.
        /// </summary>
        public void PerformLoad() { Load(this, new RibbonUIEventArgs()); }
    }

    public class RibbonCollectionBase
    {
        RibbonFactory factory;
        public RibbonCollectionBase(RibbonFactory factory) { this.factory = factory; }
        public T GetRibbon<T>() { return (T)(object)factory.Ribbon; }
    }

    public class RibbonControl { public string Label; public bool Enabled = true, Visible = true; }
    public class RibbonTab : RibbonControl { public List<RibbonGroup> Groups = new List<RibbonGroup>(); }
    public class RibbonGroup : RibbonControl { public List<RibbonControl> Items = new List<RibbonControl>(); }
    public class RibbonLabel : RibbonControl { }

    public class RibbonButton : RibbonControl
    {
        public string OfficeImageId;
        public event EventHandler<RibbonControlEventArgs> Click;
        /// <summary>
        /// Click is likewise raised only here, not by a user.
        /// </summary>
        public void PerformClick() { Click(this, new RibbonControlEventArgs()); }
    }
}
