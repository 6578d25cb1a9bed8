/*
 * Lets a host pass a SizeF to an add-in through ScaleAddInBase.
 */
using System.Drawing;

namespace Alnonex.Framework.AddIn
{
    public interface IAddInScale
    {
        void ScaleAddInBase(SizeF size);
    }
}
