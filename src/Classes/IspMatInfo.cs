/*
 * Pairs one AVK with one IspMat; nothing here checks that the two belong together.
 */
namespace GALLERIO.Classes
{
    public class IspMatInfo
    {
        public GALLERIO.Classes.AVK AVK { get; set; }
        public GALLERIO.Classes.IspMat IspMat { get; set; }
    }
}
