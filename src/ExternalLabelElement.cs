/*
 * Wraps a native external text label element and gives it an OpenWire text input pin.
 * Initialization loads the native library and opens the native instance unless it is already open.
 * It then copies the native Caption into Text and replaces InputPin with a newly registered
 * SinkPin before handing on to the base initializer. The pin is registered and deleted together
 * with the base pins, and it is deleted and disposed again when the element is disposed with
 * disposing true. Constructors that take a root raise m_InUpdate around initialization, so
 * MakeVCLInstance does nothing until they finish.
 */
using System;
using OpenWire.Attributes;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Vcl.Native;
using OpenWire.Proxy;
using Vcl;
using Ixvotix;
using Ixvotix.Native;
using Ixvotix.Basic;
using Ixvotix.PlugComponents;
using Ixvotix.Basic.Native;
using Ixvotix.UserLabBasic;
using Ixvotix.UserLabBasic.Native;

namespace Ixvotix.UserLabBasic
{
    [TypeConverter(typeof( Vcl.VCLCopmonentConverter  ))]
    [Description("Component element drawing external text label.")]
    [ToolboxItem( false)]
    public class ExternalLabelElement : Ixvotix.UserLabBasic.BasicLabelElement 
    {
        /// <summary>
        /// Null until the first initialization. After that, each initialization call swaps in a
        /// fresh SinkPin.
        /// </summary>
        OpenWire.Proxy.SinkPin __m_VCL_InputPin = null;
        /// <summary>
        /// Reports the fixed value 1 to the base as this element's text type.
        /// </summary>
        protected override int GetIntTextType()
        {
            return 1;
        }

        [Description("The text input pin of the component.")]
        [Category("OpenWire")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public OpenWire.Proxy.SinkPin InputPin
        {
            get
            {
                return __m_VCL_InputPin;
            }
            set
            {
                // The setter does not keep the given pin. It builds a new SinkPin named InputPin
                // from the value and registers that new pin in place of the previous one, which
                // is deleted and disposed.
                OpenWire.Proxy.SinkPin prevPin = __m_VCL_InputPin;
                __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value);
                OpenWire.Proxy.Pin.OWPinDeleted(prevPin);
                (prevPin as System.IDisposable)?.Dispose();
                // This registers through the property getter, so it is the newly built pin that
                // gets registered.
                OpenWire.Proxy.Pin.OWPinRegister(InputPin);
                return;
            }
        }

        /// <summary>
        /// InputPin is registered ahead of the base pins. _VCL_UnRegisterPins deletes it in the
        /// same order.
        /// </summary>
        public override void _VCL_RegisterPins()
        {
            OpenWire.Proxy.Pin.OWPinRegister(InputPin);
            base._VCL_RegisterPins();
            return;
        }

        public override void _VCL_UnRegisterPins()
        {
            OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
            base._VCL_UnRegisterPins();
            return;
        }

        public override void VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge();
            return;
        }

        /// <summary>
        /// With m_InUpdate at 0 this re-runs initialization, which also builds and registers a new
        /// InputPin. Any pin assigned earlier through the setter is therefore replaced.
        /// </summary>
        public override void MakeVCLInstance( bool FromAddRange)
        {
            if( m_InUpdate == 0 )
            {
                _VCL_InitializeDefaults( false, false );
                if( FromAddRange == false )
                    VCL_DestroyIntStorge();
                return;
            }
            return;
        }

        /// <summary>
        /// Creates and registers a fresh InputPin on every call, including repeat calls from
        /// MakeVCLInstance; the pin it replaces is deleted and disposed first.
        /// </summary>
        protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened)
        {
            Ixvotix.UserLabBasic.Native.TULExternalLabelElement._LoadVCLLibrary_();
            if( Opened == false )
            {
                OpenVcl( "TULExternalLabelElement", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ) );
            }
            // The Caption string read from the native handle becomes Text. fInInit is saved before
            // that assignment and restored after it.
            if( this.Get_VCL_Handle() != 0 )
            {
                bool prevInInit = fInInit;
                Text = Vcl.Native.Access.VCL_GetStringProperty( this.Get_VCL_Handle(), "Caption" );
                fInInit = prevInInit;
            }
            // The delete is called only when a previous pin exists. On the first call the field is
            // null, so only the new pin is created and registered.
            if( __m_VCL_InputPin != null )
                OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
            (__m_VCL_InputPin as System.IDisposable)?.Dispose();
            __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin");
            OpenWire.Proxy.Pin.OWPinRegister(InputPin);
            // Opened true tells the base initializer that the native instance is already open.
            base._VCL_InitializeDefaults(FormInitSection, true);
            return;
        }

        /// <summary>
        /// Opened true means only the Caption copy and the pin setup run here, with no OpenVcl
        /// call.
        /// </summary>
        public ExternalLabelElement( System.ComponentModel.IComponent root, bool FormInitSection, bool unused) :
            base( root, FormInitSection, false )
        {
            bool __InitDone = false;
            try
            {
                m_InUpdate = m_InUpdate + 1;
                _VCL_InitializeDefaults( root != null, true);
                m_InUpdate = m_InUpdate - 1;
                __InitDone = true;
            }
            finally
            {
                if( __InitDone == false )
                    base.Dispose(true);
            }
            return;
        }

        /// <summary>
        /// The base is built with the three-argument overload, and this initializer then opens
        /// TULExternalLabelElement itself.
        /// </summary>
        public ExternalLabelElement( System.ComponentModel.IComponent root, bool FormInitSection) :
            base( root, FormInitSection, false )
        {
            bool __InitDone = false;
            try
            {
                // m_InUpdate is raised so that OpenVcl's last argument reduces to m_FromDesignMode
                // and MakeVCLInstance is ignored until the counter drops back.
                m_InUpdate = m_InUpdate + 1;
                _VCL_InitializeDefaults( root != null, false);
                m_InUpdate = m_InUpdate - 1;
                __InitDone = true;
            }
            finally
            {
                if( __InitDone == false )
                    base.Dispose(true);
            }
            return;
        }

        public ExternalLabelElement( bool FormInitSection) :
            base( FormInitSection )
        {
            bool __InitDone = false;
            try
            {
                _VCL_InitializeDefaults( FormInitSection, false);
                __InitDone = true;
            }
            finally
            {
                if( __InitDone == false )
                    base.Dispose(true);
            }
            return;
        }

        public ExternalLabelElement( System.ComponentModel.IComponent root) :
            base( root )
        {
            bool __InitDone = false;
            try
            {
                m_InUpdate = m_InUpdate + 1;
                _VCL_InitializeDefaults( root != null, false);
                m_InUpdate = m_InUpdate - 1;
                __InitDone = true;
            }
            finally
            {
                if( __InitDone == false )
                    base.Dispose(true);
            }
            return;
        }

        /// <summary>
        /// Both the base int overload and this initializer skip OpenVcl, so no native instance is
        /// opened here.
        /// </summary>
        public ExternalLabelElement( int unused) :
            base( 100 )
        {
            bool __InitDone = false;
            try
            {
                _VCL_InitializeDefaults( false, true);
                __InitDone = true;
            }
            finally
            {
                if( __InitDone == false )
                    base.Dispose(true);
            }
            return;
        }

        public ExternalLabelElement() :
            base( 100 )
        {
            bool __InitDone = false;
            try
            {
                _VCL_InitializeDefaults( false, false);
                __InitDone = true;
            }
            finally
            {
                if( __InitDone == false )
                    base.Dispose(true);
            }
            return;
        }

        /// <summary>
        /// The m_IsDisposed check makes a repeat call skip the pin cleanup.
        /// </summary>
        void __Dispose()
        {
            if( m_IsDisposed )
                return;
            OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
            (__m_VCL_InputPin as System.IDisposable)?.Dispose();
            return;
        }

        /// <summary>
        /// With disposing true, the try/finally makes base.Dispose(true) run even if deleting or
        /// disposing the pin throws. With disposing false only the base runs and the pin is left
        /// alone.
        /// </summary>
        protected override void Dispose( bool disposing)
        {
            if( disposing )
            {
                try
                {
                    __Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }
}
