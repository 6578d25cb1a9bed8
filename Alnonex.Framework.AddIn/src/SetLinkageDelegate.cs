/*
 * Takes the active and full linkage lists and returns a bool; T must implement IAddInContent.
 */
using System.Collections.Generic;

namespace Alnonex.Framework.AddIn
{
    public delegate bool SetLinkageDelegate<T>(IList<Linkage<T>> activeLinkageList, IList<Linkage<T>> linkageList) where T : IAddInContent;
}
