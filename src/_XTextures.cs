/*
 * Declares an interface over named texture families in which every query writes its result into a
 * ref parameter instead of returning it.
 */
namespace NORVARIX
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;


    [Guid("89CA3411-054C-4F08-8F01-E553F4F9C380")]
    public interface _XTextures
    {
        /// <summary>
        /// The count lands in n, so the caller passes a variable whose prior value is overwritten.
        /// </summary>
        void TextureFamiliesCount(ref int n);
        void GetTextureFamilyByIndex(int inIndex, ref XTextureFamily ioTextureFamily);
        void GetTextureFamilyByName(string inName, ref XTextureFamily ioTextureFamily);
        void AddTextureFamily(string inName, ref XTextureFamily ioTextureFamily);
        void get_TextureFamilies(ref ArrayList ioList);
        void get_TextureFamilyExists(string inName, ref bool ioResult);
        void save();
    }
}
