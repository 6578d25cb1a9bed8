/*
 * Maps names to workspaces. Add with an existing name replaces the old entry, the indexer returns
 * null for an unknown name, and Remove reports whether the name was present.
 */
using System.Collections.Generic;
using Alnonex.Framework.MVP.SmartParts;

namespace Alnonex.Framework.MVP.Collections
{
    /// <summary>
    /// 工作项的命名工作区，例如 "addInWorkspace"；不存在的名称返回 null。
    /// </summary>
    public class WorkspaceCollection
    {
        private readonly Dictionary<string, IWorkspace> workspaces = new Dictionary<string, IWorkspace>();

        public IWorkspace this[string name]
        {
            get
            {
                IWorkspace w;
                return workspaces.TryGetValue(name, out w) ? w : null;
            }
        }

        public void Add(IWorkspace workspace, string name)
        {
            // Uses the indexer rather than Dictionary.Add, so a duplicate name replaces the entry
            // instead of throwing.
            workspaces[name] = workspace;
        }

        public bool Remove(string name)
        {
            return workspaces.Remove(name);
        }

        public int Count
        {
            get { return workspaces.Count; }
        }
    }
}
