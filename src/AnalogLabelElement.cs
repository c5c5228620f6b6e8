/*
 * Wraps a native analog label element. Each constructor first runs its base constructor and then
 * _VCL_InitializeDefaults. That method loads the native library for TULAnalogLabelElement, opens
 * the native instance unless told it is already open, and hands on to the base initializer with
 * Opened set to true. The constructors that take a root raise m_InUpdate around initialization,
 * and while it is raised MakeVCLInstance does nothing. If initialization throws, the constructor
 * disposes the base before the exception leaves.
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
    [ToolboxItem( false )]
    [Description("Component element drawing analog label.")]
    [TypeConverter(typeof( Vcl.VCLCopmonentConverter  ))]
    public class AnalogLabelElement : Ixvotix.UserLabBasic.BasicLabelElement 
    {
        public override void VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge();
            return;
        }

        /// <summary>
        /// Works only when m_InUpdate is 0. In that case it re-runs initialization with Opened
        /// false, so OpenVcl is called and its last argument is true. Unless FromAddRange is set,
        /// it then calls VCL_DestroyIntStorge, which here only forwards to the base.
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
            // The library load runs on every call, even when Opened is true and OpenVcl is
            // skipped.
            Ixvotix.UserLabBasic.Native.TULAnalogLabelElement._LoadVCLLibrary_();
            if( Opened == false )
            {
                // The last argument is m_FromDesignMode OR'd with "no update in progress". Inside
                // a root constructor m_InUpdate is 1, so the argument reduces to m_FromDesignMode.
                OpenVcl( "TULAnalogLabelElement", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ) );
            }
            if( this.Get_VCL_Handle() != 0 )
            {
                bool prevInInit = fInInit;
                fInInit = prevInInit;
            }
            // Passing true tells the base initializer that the native instance already exists.
            base._VCL_InitializeDefaults(FormInitSection, true);
            return;
        }

        /// <summary>
        /// This constructor passes Opened true, so it makes no OpenVcl call. The initializer's
        /// FormInitSection comes from whether root is non-null, not from the FormInitSection
        /// parameter.
        /// </summary>
        public AnalogLabelElement( System.ComponentModel.IComponent root, bool FormInitSection, bool unused) :
            base( root, FormInitSection, false )
        {
            // __InitDone stays false if initialization throws, so the finally block disposes the
            // base and the exception continues.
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

        public AnalogLabelElement( System.ComponentModel.IComponent root, bool FormInitSection) :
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

        public AnalogLabelElement( bool FormInitSection) :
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

        public AnalogLabelElement( System.ComponentModel.IComponent root) :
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
        /// The base is built through its int overload with 100, and Opened is true, so OpenVcl is
        /// skipped here as well.
        /// </summary>
        public AnalogLabelElement( int unused) :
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
        /// Opened is false, so this constructor opens TULAnalogLabelElement with FormInitSection
        /// false.
        /// </summary>
        public AnalogLabelElement() :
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
