/*
 * Contract a host offers to add-in parts: exit and document-change events, active part and
 * document names, and navigation. It also covers creating, saving, loading and closing documents,
 * opening parts through many overloads, and building and removing linkage handlers. Skinning, lock
 * and unlock, and shared language, argument and status values complete it. Only signatures are
 * fixed here, so what the returned strings hold is up to each implementer.
 */
using System;
using System.Collections.Generic;
using Alnonex.Framework.AddIn.WinForms.Docking;

namespace Alnonex.Framework.AddIn
{
    public interface IAddInContainer
    {
        event EventHandler AppExit;
        event EventHandler<DataEventArgs<string>> DocumentChanged;
        string ActiveAddPartName { get; }
        string ActiveDocumentName { get; }
        void GoBack();
        void NextContent();
        void NewDocument();
        /// <summary>
        /// 新建文件夹文件
        /// </summary>
        /// <param name="name">页名称名称</param>
        /// <returns></returns>
        string NewBlackDocument(string name);
        void NewDocument(string group);
        void SaveDocument();
        void SaveDocument(string folder);
        string LoadDocument();
        string LoadDocumentByFolder(string folder);
        string LoadDocument(string functionId);
        string LoadDocument(List<object> args);
        string LoadDocument(AddInArgsInfo args);
        void CloseApplication();
        void CloseDocument();
        void CloseActiveDocument();
        void CloseActiveAddInPart();
        /// <summary>
        /// The overloads differ in how the part is chosen: no argument, a group, a function id, an
        /// argument list or an AddInArgsInfo. Some also take a DockState and bool flags.
        /// </summary>
        void AddNewPart();
        void AddNewPartByGroup(string group);
        void AddNewPart(string functionId);
        void AddNewPart(List<object> args);
        void AddNewPart(List<object> args, DockState state);
        void AddNewPart(AddInArgsInfo args);
        void AddNewPart(AddInArgsInfo args, DockState state, bool isAuto);
        void AddNewPart(AddInArgsInfo args, DockState state, bool isAuto, bool isOpenSame);

        void BuildLinkageHandler(bool isAuto);
        void DestroyAllLinkageHandler();
        /// <summary>
        /// 开放插件与插件专家框架交互的接口
        /// </summary>
        /// <param name="value">具体的交互参数</param>
        void SetValue(object value);
        void SetSkin(object skin);
        void SetAddInPanelSkin(object panel);
        /// <summary>
        /// 刷新
        /// </summary>
        void Refresh();

        /// <summary>
        /// Lock and UnLock take no token or count, so any nesting behaviour is left to the
        /// implementer.
        /// </summary>
        void Lock();
        void UnLock();

        object Language { get; set; }
        object Args { get; set; }
        object PK { get; }
        object UsableKey { get; }
        
        AddInStatus Status { get; set; }
        void AnswerKey(int keyValue);
    }
}
