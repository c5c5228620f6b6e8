/*
 * Wraps a native external-label matrix layer. It builds on ExternalLabelElement, so it also gets
 * the Caption copy and the InputPin. Its _VCL_InitializeDefaults hides the base method: it loads
 * the native library, opens a TULExternalLabelMatrixLayer instance unless told it is open, then
 * calls ExternalLabelElement's initializer with Opened true. That initializer skips its own
 * OpenVcl but still reads Caption and recreates InputPin. Each constructor first runs an
 * ExternalLabelElement constructor, which already initializes once, so the pin it creates is
 * replaced by this class's call.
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
    [TypeConverter(typeof( Vcl.VCLCopmonentConverter  ))]
    [Description("Matrix layer drawing external text label.")]
    public class ExternalLabelMatrixLayer : Ixvotix.UserLabBasic.ExternalLabelElement 
    {
        /// <summary>
        /// Forwards to ExternalLabelElement, which in turn forwards to its own base.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge();
            return;
        }

        /// <summary>
        /// The initializer is not virtual, so the call below binds to this class's version. With
        /// m_InUpdate at 0 it opens the matrix-layer native instance and, through the base, gets a
        /// new InputPin.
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
            // The matrix-layer library is loaded here, and the base initializer then loads the
            // external-label library as well.
            Ixvotix.UserLabBasic.Native.TULExternalLabelMatrixLayer._LoadVCLLibrary_();
            if( Opened == false )
            {
                OpenVcl( "TULExternalLabelMatrixLayer", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ) );
            }
            if( this.Get_VCL_Handle() != 0 )
            {
                bool prevInInit = fInInit;
                fInInit = prevInInit;
            }
            // This is ExternalLabelElement's initializer. With Opened true it reads Caption,
            // rebuilds InputPin and continues up the chain.
            base._VCL_InitializeDefaults(FormInitSection, true);
            return;
        }

        /// <summary>
        /// The base three-argument constructor passes Opened true, and so does this one, so neither
        /// calls OpenVcl.
        /// </summary>
        public ExternalLabelMatrixLayer( System.ComponentModel.IComponent root, bool FormInitSection, bool unused) :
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
        /// The base constructor passes Opened true, so the OpenVcl in this initializer is the only
        /// one on this path.
        /// </summary>
        public ExternalLabelMatrixLayer( System.ComponentModel.IComponent root, bool FormInitSection) :
            base( root, FormInitSection, false )
        {
            bool __InitDone = false;
            try
            {
                // The counter is raised again after the base constructor has lowered its own
                // increment. During this initializer, OpenVcl's last argument therefore reduces to
                // m_FromDesignMode.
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

        public ExternalLabelMatrixLayer( bool FormInitSection) :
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

        public ExternalLabelMatrixLayer( System.ComponentModel.IComponent root) :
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
        /// Both the base int overload and this initializer pass Opened true, so no native instance
        /// is opened.
        /// </summary>
        public ExternalLabelMatrixLayer( int unused) :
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
        /// The base int overload skips OpenVcl. This initializer then opens the matrix-layer
        /// instance with FormInitSection false and m_InUpdate not raised here.
        /// </summary>
        public ExternalLabelMatrixLayer() :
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
