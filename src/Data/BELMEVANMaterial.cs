using System;
using System.Security;
using System.Security.Permissions;
using System.Drawing;

using System.Diagnostics.CodeAnalysis;
using ZalveTia.Data;

namespace ZalveTia.Data
{
    public partial class BELMEVANMaterial : IDisposable
    {
        #region Members

        /// <summary>
        /// Internal Pointer to GSMaterial.
        /// </summary>
        protected unsafe NativeCore.GSMaterial* m_pMaterial;

        /// <summary>
        /// Specifies whether this object is disposable or not.
        /// </summary>
        protected bool m_isDisposable;
        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the BELMEVANMaterial class using an instance of BELMEVANMaterial as an initializer.
        /// </summary>
        /// <param name="pMaterial">An instance of GSMaterial which is an initializer.</param>
        public unsafe BELMEVANMaterial(BELMEVANMaterial pMaterial)
        {
            //Check if the passed object has a null pointer. If so, create a new GSMaterial instance.
            if (pMaterial.m_pMaterial == null)
            {
                // Native materials live in a 176-byte block; the same size must be passed to
                // delete for every allocation.
                IntPtr block = AGlobe.@new(176uL);
                try
                {
                    // If allocation fails, the wrapper ends up null instead of throwing.
                    if (block != IntPtr.Zero)
                    {
                        // A source with a null handle gives a fresh default material instead of a
                        // copy.
                        m_pMaterial = AGlobe.GSMaterialCreateEx0((NativeCore.GSMaterial*)block);
                    }
                    else
                    {
                        m_pMaterial = null;
                    }
                }
                catch
                {
                    // If native construction throws, the raw block is returned before the
                    // exception is rethrown.
                    AGlobe.delete((void*)block, 176uL);
                    throw;
                }
            }
            else
            {
                //If the passed object has a valid pointer, create a new instance of GSMaterial and copy its contents using the Create function that takes a GSMaterial parameter.
                IntPtr block = AGlobe.@new(176uL);
                try
                {
                    if (block != IntPtr.Zero)
                    {
                        // Deep copy: the new block is built from the source's native material, so
                        // the two wrappers never share it.
                        m_pMaterial = AGlobe.GSMaterialCreateEx1((NativeCore.GSMaterial*)block, pMaterial.m_pMaterial);
                    }
                    else
                    {
                        m_pMaterial = null;
                    }
                }
                catch
                {
                    AGlobe.delete((void*)block, 176uL);
                    throw;
                }
            }
            // Both copy paths own their result, so Dispose will free it.
            m_isDisposable = true;
        }

        /// <summary>
        /// Initializes a new instance of the BELMEVANMaterial class.
        /// </summary>
        public unsafe BELMEVANMaterial()
        {
            //Check if the current pointer is not null. If so, free the pointer.
            NativeCore.GSMaterial* pOld = m_pMaterial;
            // In a constructor the field is still null, so this release step never runs.
            if( pOld != null ) {
                AGlobe.GSMaterialFree0(pOld);
                AGlobe.delete(pOld, 176uL);
                m_pMaterial = null;
            }

            //Create a new pointer.
            IntPtr block = AGlobe.@new(176uL);
            try
            {
                if (block != IntPtr.Zero)
                {
                    m_pMaterial = AGlobe.GSMaterialCreateEx0((NativeCore.GSMaterial*)block);
                }
                else
                {
                    m_pMaterial = null;
                }
            }
            catch
            {
                AGlobe.delete((void*)block, 176uL);
                throw;
            }
            // A material created here is always owned and freed on Dispose.
            m_isDisposable = true;

        }

        /// <summary>
        /// Initializes a new instance of the BELMEVANMaterial class using a pointer to GSMaterial as an initializer.
        /// </summary>
        /// <param name="pMaterial">Pointer to GSMaterial which is an initializer.</param>
        /// <param name="bCloned">If true, a copy of the initializer is passed to this constructor. Otherwise, this constructor takes the object contained within the 
        /// initializer and performs a shallow copy. The resulting BELMEVANMaterial instance does not own the pointer to GSMaterial, and the object does not dispose.</param>
        public unsafe BELMEVANMaterial(NativeCore.GSMaterial* pMaterial, byte bCloned)
        {
            // When bCloned is nonzero the native material is copied and the copy is owned; when it
            // is zero the pointer is borrowed and never freed.
            if (bCloned != 0)
            {
                if (pMaterial != null)
                {
                    IntPtr block = AGlobe.@new(176uL);
                    try
                    {
                        if (block != IntPtr.Zero)
                        {
                            m_pMaterial = AGlobe.GSMaterialCreateEx1((NativeCore.GSMaterial*)block, pMaterial);
                        }
                        else
                        {
                            m_pMaterial = null;
                        }
                    }
                    catch
                    {
                        AGlobe.delete((void*)block, 176uL);
                        throw;
                    }
                    m_isDisposable = true;
                    return;
                }
                // Cloning from a null pointer gives a null, non-owning wrapper; m_isDisposable
                // keeps its default of false.
                m_pMaterial = null;
                return;
            }
            else
            {
                m_pMaterial = pMaterial;
                // A borrowed pointer must outlive this wrapper, because nothing here keeps it
                // alive.
                m_isDisposable = false;
                return;
            }
        }

        /// <summary>
        /// Leaves m_isDisposable false, so Free will never release this pointer.
        /// </summary>
        protected unsafe BELMEVANMaterial(NativeCore.GSMaterial* pMaterial)
        {
            m_pMaterial = pMaterial;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets and sets the internal pointer to a GSMaterial instance.
        /// </summary>
        internal unsafe NativeCore.GSMaterial* gscHandle
        {
            get
            {
                return m_pMaterial;
            }
            set
            {
                // Replacing the handle does not free the old one, and ownership is not updated.
                m_pMaterial = value;
            }
        }
        #endregion
        #region Functions

        /// <summary>
        /// Reset a Material using another Material instance.
        /// </summary>
        /// <param name="material">Other instance of BELMEVANMaterial.</param>
        internal unsafe void Reset(BELMEVANMaterial material)
        {
            // A null source detaches this wrapper, freeing its current material when it owns it.
            if (material.m_pMaterial == null)
            {
                Free();
            }
            else
            {
                // Copies the source's contents into this native material in place; the handle
                // itself does not change.
                AGlobe.GSMaterialReset(m_pMaterial, material.m_pMaterial);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Clears the internal pointer of a GSMaterial instance.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            // Drops the pointer without freeing it, for when another party takes over its
            // lifetime.
            m_pMaterial = null;
        }

        /// <summary>
        /// Creates an instance of BELMEVANMaterial using a pointer to GSMaterial as an initializer.
        /// </summary>
        /// <param name="pMaterial">Pointer to GSMaterial which is an initializer.</param>
        /// <param name="bCloned">If true, a copy of the initializer is passed to this constructor. Otherwise, this constructor takes the object contained within the 
        /// initializer and performs a shallow copy. The resulting BELMEVANMaterial instance does not own the pointer to GSMaterial, and the object does not dispose.</param>
        internal static unsafe BELMEVANMaterial CreateManagedInstance(NativeCore.GSMaterial* pMaterial, byte bCloned)
        {
            return new BELMEVANMaterial(pMaterial, bCloned);
        }

        /// <summary>
        /// Converts n native colour components (red, green, blue, then alpha; 0 to 1) to a colour.
        /// </summary>
        internal static unsafe Color ToColor(float* pColor, int n)
        {
            int[] c = { 255, 255, 255, 255 };
            for (int i = 0; i < n && i < 4; i++)
            {
                c[i] = (int)Math.Round(Math.Max(0f, Math.Min(1f, pColor[i])) * 255);
            }
            return Color.FromArgb(c[3], c[0], c[1], c[2]);
        }

        /// <summary>
        /// Converts a colour to a native array of red, green, blue and alpha (0 to 1); the caller frees it with AGlobe.free.
        /// </summary>
        internal static unsafe float* ToGSfloatArray(Color color)
        {
            float* pColor = (float*)AGlobe.@new(4 * sizeof(float));
            pColor[0] = color.R / 255f;
            pColor[1] = color.G / 255f;
            pColor[2] = color.B / 255f;
            pColor[3] = color.A / 255f;
            return pColor;
        }

        #endregion
        #region Tear off methods

        /// <summary>
        /// Frees allocated resources.
        /// </summary>
        private unsafe void Free()
        {
            NativeCore.GSMaterial* pMaterial = m_pMaterial;
            // Only owned materials are released; a borrowed one is just forgotten.
            if (pMaterial != null && m_isDisposable)
            {
                AGlobe.GSMaterialFree0(pMaterial);
                AGlobe.delete(pMaterial, 176uL);
            }
            // Clearing the field makes a repeated Free or Dispose harmless.
            m_pMaterial = null;
        }

        private void DisposeManaged()
        {
            Free();
        }

        /// <summary>
        /// Frees allocated unmanaged resources. 
        /// </summary>
        /// <param name="disposing">When calling from Dispose() while true, deallocate managed and unmanaged resources; if false, release only unmanaged resources.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                Free();
            }
        }

        /// <summary>
        /// Disposes of this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        #endregion
        #region Properties

        public unsafe string TexturePath
        {
            get
            {
                NativeCore.GSMaterial* pMaterial = m_pMaterial;
                if (pMaterial != null)
                {
                    string text = BELMEVANConverter.ToString(AGlobe.GSMaterialGetTexturePath(pMaterial));
                    GC.KeepAlive(this);

                    return text;
                }
                GC.KeepAlive(this);

                // An unattached material reports an empty path instead of failing.
                return "";
            }
        }

        public unsafe bool isTextureChange
        {
            get
            {
                NativeCore.GSMaterial* pMaterial = m_pMaterial;
                if (pMaterial != null)
                {
                    bool rtValue = (AGlobe.GSMaterialIsTextureChange(pMaterial) != 0);
                    GC.KeepAlive(this);

                    return rtValue;
                }
                else
                {
                    GC.KeepAlive(this);
                    return false;
                }
            }
            set
            {
                NativeCore.GSMaterial* pMaterial = m_pMaterial;
                if (pMaterial != null)
                {
                    // Setting the flag on an unattached material does nothing.
                    AGlobe.GSMaterialSetTextureChange(pMaterial, (byte)(value ? 1 : 0));
                }
                GC.KeepAlive(this);
            }
        }

        public unsafe Color Diffuse
        {
            get
            {
                NativeCore.GSMaterial* pMaterial = m_pMaterial;
                if (pMaterial == null)
                {
                    // An unattached material reports white for every color channel.
                    GC.KeepAlive(this);
                    return Color.White;
                }
                // The 4 is the component count of the native color array passed to ToColor.
                Color color = BELMEVANMaterial.ToColor(AGlobe.GSMaterialGetDiffuse(pMaterial), 4);
                GC.KeepAlive(this);
                return color;
            }
            set
            {
                if (m_pMaterial != null)
                {
                    // ToGSfloatArray returns a native buffer that must be released with free as
                    // soon as the setter has used it.
                    float* pColor = BELMEVANMaterial.ToGSfloatArray(value);
                    AGlobe.GSMaterialSetDiffuse(m_pMaterial, pColor);
                    AGlobe.free(pColor);
                    GC.KeepAlive(this);
                }
            }
        }

        public unsafe Color Ambient
        {
            get
            {
                NativeCore.GSMaterial* pMaterial = m_pMaterial;
                if (pMaterial == null)
                {
                    GC.KeepAlive(this);
                    return Color.White;
                }
                Color color = BELMEVANMaterial.ToColor(AGlobe.GSMaterialGetAmbient(pMaterial), 4);
                GC.KeepAlive(this);
                return color;
            }
            set
            {
                if (m_pMaterial != null)
                {
                    float* pColor = BELMEVANMaterial.ToGSfloatArray(value);
                    AGlobe.GSMaterialSetAmbient(m_pMaterial, pColor);
                    AGlobe.free(pColor);
                    GC.KeepAlive(this);
                }
            }
        }

        public unsafe Color Specular
        {
            get
            {
                NativeCore.GSMaterial* pMaterial = m_pMaterial;
                if (pMaterial == null)
                {
                    GC.KeepAlive(this);
                    return Color.White;
                }
                Color color = BELMEVANMaterial.ToColor(AGlobe.GSMaterialGetSpecular(pMaterial), 4);
                GC.KeepAlive(this);
                return color;
            }
            set
            {
                if (m_pMaterial != null)
                {
                    float* pColor = BELMEVANMaterial.ToGSfloatArray(value);
                    AGlobe.GSMaterialSetSpecular(m_pMaterial, pColor);
                    AGlobe.free(pColor);
                    GC.KeepAlive(this);
                }
            }
        }

        public unsafe Color Emission
        {
            get
            {
                NativeCore.GSMaterial* pMaterial = m_pMaterial;
                if (pMaterial == null)
                {
                    GC.KeepAlive(this);
                    return Color.White;
                }
                Color color = BELMEVANMaterial.ToColor(AGlobe.GSMaterialGetEmission(pMaterial), 4);
                GC.KeepAlive(this);
                return color;
            }
            set
            {
                if (m_pMaterial != null)
                {
                    float* pColor = BELMEVANMaterial.ToGSfloatArray(value);
                    AGlobe.GSMaterialSetEmission(m_pMaterial, pColor);
                    AGlobe.free(pColor);
                    GC.KeepAlive(this);
                }
            }
        }

        public unsafe double Shininess
        {
            get
            {
                NativeCore.GSMaterial* pMaterial = m_pMaterial;
                if (pMaterial == null)
                {
                    // An unattached material reports a shininess of 0. The native value is a
                    // float, so values set through this double property lose precision.
                    return 0.0;
                }
                float result = AGlobe.GSMaterialGetShininess(pMaterial);
                GC.KeepAlive(this);

                return result;
            }
            set
            {
                NativeCore.GSMaterial* pMaterial = m_pMaterial;
                if (pMaterial != null)
                {
                    AGlobe.GSMaterialSetShininess(pMaterial, (float)value);
                    GC.KeepAlive(this);
                }
            }
        }

        public unsafe float TexRotation
        {
            get
            {
                NativeCore.GSMaterial* pMaterial = m_pMaterial;
                if (pMaterial == null)
                {
                    // An unattached material reports a rotation of 0, and its setter does nothing.
                    return 0f;
                }
                float result = AGlobe.GSMaterialGetTexRotation(pMaterial);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeCore.GSMaterial* pMaterial = m_pMaterial;
                if (pMaterial != null)
                {
                    AGlobe.GSMaterialSetTexRotation(pMaterial, value);
                    GC.KeepAlive(this);
                }
            }
        }
        #endregion
        #region object overrides.

        /// <summary>
        /// Clone an instance of BELMEVANMaterial.
        /// </summary>
        /// <returns>New Instance of BELMEVANMaterial.</returns>
        public BELMEVANMaterial Clone()
        {
            // Returns a deep, owned copy, or a fresh default material when this one is unattached.
            return new BELMEVANMaterial(this);
        }
        #endregion
    }
}
