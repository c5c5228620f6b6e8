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
    /// <summary>
    /// Matrix-layer version of the external label; it wraps TULExternalLabelMatrixLayer and
    /// inherits the InputPin from ExternalLabelElement.
    /// </summary>
    [ToolboxItem( false)]
    [TypeConverter(typeof( Vcl.VCLCopmonentConverter  ))]
    [Description("Matrix layer drawing external text label.")]
    public class ExternalLabelMatrixLayer : Ixvotix.UserLabBasic.ExternalLabelElement 
    {
        public override void VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge();
            return;
        }

        /// <summary>
        /// This override also replaces the parent's, so only the matrix-layer defaults run, and
        /// only when no constructor is in progress.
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
        /// This hides the parent's method of the same name. The base call passes true, so the
        /// parent does not open its own native class over this one; it still creates the InputPin.
        /// </summary>
        protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened)
        {
            Ixvotix.UserLabBasic.Native.TULExternalLabelMatrixLayer._LoagVCLLibrary_();
            if( Opened == false )
            {
                // The open flag is false only for run-time construction while m_InUpdate is above
                // zero.
                OpenVcl( "TULExternalLabelMatrixLayer", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ) );
            }
            if( this.Get_VCL_Handle() != 0 )
            {
                bool tempVar2 = fInInit;
                fInInit = tempVar2;
            }
            base._VCL_InitializeDefaults(FormInitSection, true);
            return;
        }

        /// <summary>
        /// Raising the counter keeps MakeVCLInstance idle during construction; a failure disposes
        /// the base through the finally block.
        /// </summary>
        public ExternalLabelMatrixLayer( System.ComponentModel.IComponent root, bool FormInitSection, bool unused) :
            base( root, FormInitSection, false )
        {
            bool __snapshotFlag003 = false;
            try
            {
                m_InUpdate = m_InUpdate + 1;
                _VCL_InitializeDefaults( root != null, true);
                m_InUpdate = m_InUpdate - 1;
                __snapshotFlag003 = true;
            }
            finally
            {
                if( __snapshotFlag003 == false )
                    base.Dispose(true);
            }
            return;
        }

        /// <summary>
        /// This overload opens the TULExternalLabelMatrixLayer instance; a non-null root turns on
        /// form-initialisation.
        /// </summary>
        public ExternalLabelMatrixLayer( System.ComponentModel.IComponent root, bool FormInitSection) :
            base( root, FormInitSection, false )
        {
            bool __snapshotFlag005 = false;
            try
            {
                m_InUpdate = m_InUpdate + 1;
                _VCL_InitializeDefaults( root != null, false);
                m_InUpdate = m_InUpdate - 1;
                __snapshotFlag005 = true;
            }
            finally
            {
                if( __snapshotFlag005 == false )
                    base.Dispose(true);
            }
            return;
        }

        /// <summary>
        /// FormInitSection comes from the caller, with no update counter.
        /// </summary>
        public ExternalLabelMatrixLayer( bool FormInitSection) :
            base( FormInitSection )
        {
            bool __snapshotFlag008 = false;
            try
            {
                _VCL_InitializeDefaults( FormInitSection, false);
                __snapshotFlag008 = true;
            }
            finally
            {
                if( __snapshotFlag008 == false )
                    base.Dispose(true);
            }
            return;
        }

        public ExternalLabelMatrixLayer( System.ComponentModel.IComponent root) :
            base( root )
        {
            bool __snapshotFlag010 = false;
            try
            {
                m_InUpdate = m_InUpdate + 1;
                _VCL_InitializeDefaults( root != null, false);
                m_InUpdate = m_InUpdate - 1;
                __snapshotFlag010 = true;
            }
            finally
            {
                if( __snapshotFlag010 == false )
                    base.Dispose(true);
            }
            return;
        }

        /// <summary>
        /// The int argument is ignored; the base gets 100, and the instance is treated as already
        /// open.
        /// </summary>
        public ExternalLabelMatrixLayer( int unused) :
            base( 100 )
        {
            bool __snapshotFlag013 = false;
            try
            {
                _VCL_InitializeDefaults( false, true);
                __snapshotFlag013 = true;
            }
            finally
            {
                if( __snapshotFlag013 == false )
                    base.Dispose(true);
            }
            return;
        }

        public ExternalLabelMatrixLayer() :
            base( 100 )
        {
            bool __snapshotFlag015 = false;
            try
            {
                _VCL_InitializeDefaults( false, false);
                __snapshotFlag015 = true;
            }
            finally
            {
                if( __snapshotFlag015 == false )
                    base.Dispose(true);
            }
            return;
        }
    }
}
