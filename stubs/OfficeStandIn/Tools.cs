// Stand-in of the VSTO runtime types (Microsoft.Office.Tools) the add-ins use, not VSTO itself:
// an add-in base that a host starts the way Office does, and the designer ribbon's types.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Tools
{
    /// <summary>The base of ThisAddIn: the host creates it, hands it the application, starts it.</summary>
    public abstract class AddInBase
    {
        public event EventHandler Startup;
        public event EventHandler Shutdown;

        public Ribbon.RibbonBase[] Ribbons { get; private set; } = new Ribbon.RibbonBase[0];

        /// <summary>The buttons of all the add-in's ribbons, in the order a host shows them.</summary>
        public IEnumerable<Ribbon.RibbonButton> Buttons
        {
            get { return Ribbons.SelectMany(r => r.Tabs).SelectMany(t => t.Groups).SelectMany(g => g.Items).OfType<Ribbon.RibbonButton>(); }
        }

        protected abstract void Initialize(object application);

        protected virtual Ribbon.RibbonBase[] CreateRibbonObjects()
        {
            return new Ribbon.RibbonBase[0];
        }

        /// <summary>What the Office host does on loading the add-in: initialize, Startup, ribbons.</summary>
        public static AddInBase Load(Type addInType, object application)
        {
            AddInBase addIn = (AddInBase)Activator.CreateInstance(addInType, true);
            addIn.Initialize(application);
            addIn.Startup?.Invoke(addIn, EventArgs.Empty);
            addIn.Ribbons = addIn.CreateRibbonObjects();
            return addIn;
        }

        public void Unload()
        {
            Shutdown?.Invoke(this, EventArgs.Empty);
        }
    }

    public class Factory
    {
        public Ribbon.RibbonFactory GetRibbonFactory()
        {
            return new Ribbon.RibbonFactory();
        }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public class RibbonControlEventArgs : EventArgs
    {
        public RibbonControl Control { get; internal set; }
    }

    public class RibbonFactory
    {
        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }
        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }
        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }
    }

    public class RibbonBase : IDisposable
    {
        public RibbonFactory Factory { get; private set; }
        public string Name { get; set; }
        public string RibbonType { get; set; }
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();

        public RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
        }

        protected virtual void Dispose(bool disposing) { }

        public void Dispose()
        {
            Dispose(true);
        }
    }

    public class RibbonControl
    {
        public string Name { get; set; }
        public string Label { get; set; }
    }

    public class RibbonTab : RibbonControl
    {
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonControl
    {
        public List<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonButton : RibbonControl
    {
        public event RibbonControlEventHandler Click;

        /// <summary>What a click on the button in the host does.</summary>
        public void PerformClick()
        {
            Click?.Invoke(this, new RibbonControlEventArgs { Control = this });
        }
    }
}
