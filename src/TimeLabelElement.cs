/*
 * Wraps a native time label element using the same setup as the other label elements.
 * _VCL_InitializeDefaults loads the library for TULTimeLabelElement, opens the native instance
 * when Opened is false, and passes on to the base initializer with Opened true. Constructors that
 * take a root wrap initialization in an m_InUpdate increment, and during it MakeVCLInstance does
 * nothing. Any constructor whose initialization throws disposes the base before the exception
 * propagates.
 */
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
    [ToolboxItem( false)]
    [Description("Component element drawing time label.")]
    [TypeConverter(typeof( Vcl.VCLCopmonentConverter  ))]
    public class TimeLabelElement : Ixvotix.UserLabBasic.BasicLabelElement 
    {
        public override void VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge();
            return;
        }

        /// <summary>
        /// With m_InUpdate above 0 this returns at once. At 0 it re-initializes with Opened false,
        /// which opens the native instance again. VCL_DestroyIntStorge is called afterwards unless
        /// FromAddRange is true.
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

        protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened)
        {
            // The library is loaded on every call, whether or not OpenVcl follows.
            Ixvotix.UserLabBasic.Native.TULTimeLabelElement._LoadVCLLibrary_();
            if( Opened == false )
            {
                // The last argument is true in design mode or when m_InUpdate is 0. For example,
                // with m_InUpdate 1 and no design mode it is false.
                OpenVcl( "TULTimeLabelElement", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ) );
            }
            if( this.Get_VCL_Handle() != 0 )
            {
                bool prevInInit = fInInit;
                fInInit = prevInInit;
            }
            // Opened true is handed on, so the base initializer is told the instance is already
            // open.
            base._VCL_InitializeDefaults(FormInitSection, true);
            return;
        }

        /// <summary>
        /// Opened true skips OpenVcl. The initializer's FormInitSection becomes whether root is
        /// non-null.
        /// </summary>
        public TimeLabelElement( System.ComponentModel.IComponent root, bool FormInitSection, bool unused) :
            base( root, FormInitSection, false )
        {
            bool __InitDone = false;
            try
            {
                // The increment makes MakeVCLInstance a no-op until the matching decrement two
                // lines below.
                m_InUpdate = m_InUpdate + 1;
                _VCL_InitializeDefaults( root != null, true);
                m_InUpdate = m_InUpdate - 1;
                __InitDone = true;
            }
            finally
            {
                // Reached only when initialization threw, because __InitDone is set only after it
                // succeeds.
                if( __InitDone == false )
                    base.Dispose(true);
            }
            return;
        }

        public TimeLabelElement( System.ComponentModel.IComponent root, bool FormInitSection) :
            base( root, FormInitSection, false )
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
        /// The FormInitSection parameter goes to both the base and the initializer, and m_InUpdate
        /// is not raised here.
        /// </summary>
        public TimeLabelElement( bool FormInitSection) :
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

        public TimeLabelElement( System.ComponentModel.IComponent root) :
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
        /// The base gets its int overload with 100, and Opened true means no native instance is
        /// opened by this constructor.
        /// </summary>
        public TimeLabelElement( int unused) :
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

        /// <summary>
        /// Opened false opens TULTimeLabelElement with FormInitSection false.
        /// </summary>
        public TimeLabelElement() :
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
    }
}
