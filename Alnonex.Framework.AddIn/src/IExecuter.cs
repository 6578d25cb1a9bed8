/*
 * Contract started with an ISynchronizeInvoke and unlocked with a string.
 */
using System.ComponentModel;

namespace Alnonex.Framework.AddIn
{
    public interface IExecuter
    {
        void Start(ISynchronizeInvoke invoker);
        void UnLock(string args);
    }
}
