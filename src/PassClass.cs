/*
 * Carries two ListView references, for used and unused files, together.
 */
using System.Windows.Forms;

namespace DiskOptimise
{
    class PassClass
    {
        public ListView UsedFiles;
        public ListView UnUsedFiles;

        public PassClass()
        {
        }
    }
}
