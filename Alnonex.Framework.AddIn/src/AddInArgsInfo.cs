namespace Alnonex.Framework.AddIn
{
    /// <summary>
    /// Add-In 参数信息，用于配置 Add-In 的行为参数。
    /// </summary>
    public class AddInArgsInfo
    {
        /// <summary>
        /// Stays null unless the five- or six-argument constructor or the setter assigns it, so
        /// readers of Args must allow null.
        /// </summary>
        private object[] args;
        /// <summary>
        /// The string fields start empty rather than null, so an overload that omits them leaves ""
        /// in place. Passing null explicitly still stores null.
        /// </summary>
        private string addInPartName = string.Empty;
        private string addInPartCaption = string.Empty;
        private string commandID = string.Empty;
        /// <summary>
        /// Kept as text. No parsing or range check happens here, so a non-numeric tab index is
        /// stored as given.
        /// </summary>
        private string tabIndex = string.Empty;
        private string functionID = string.Empty;

        /// <summary>
        /// 初始化一个新的实例。
        /// </summary>
        public AddInArgsInfo() { }

        /// <summary>
        /// 初始化一个新的实例。
        /// </summary>
        /// <param name="addInPartName">AddInPartAttribute 中的 Name 属性值。</param>
        public AddInArgsInfo(string addInPartName)
        {
            this.addInPartName = addInPartName;
        }

        /// <summary>
        /// 初始化一个新的实例。
        /// </summary>
        /// <param name="addInPartName">AddInPartAttribute 中的 Name 属性值。</param>
        /// <param name="commandID">SmartPartCatalog.xml 文件中配置命令的 ID 值。</param>
        public AddInArgsInfo(string addInPartName, string commandID)
            : this(addInPartName)
        {
            // Each longer overload first runs the next shorter one, so the earlier fields are
            // assigned in the same way every time. A new field belongs at the end of this chain.
            this.commandID = commandID;
        }

        /// <summary>
        /// 初始化一个新的实例。
        /// </summary>
        /// <param name="addInPartName">AddInPartAttribute 中的 Name 属性值。</param>
        /// <param name="commandID">SmartPartCatalog.xml 文件中配置命令的 ID 值。</param>
        /// <param name="tabIndex">将 AddInPart 显示至对于的选项卡号。</param>
        public AddInArgsInfo(string addInPartName, string commandID, string tabIndex)
            : this(addInPartName, commandID)
        {
            this.tabIndex = tabIndex;
        }

        /// <summary>
        /// 初始化一个新的实例。
        /// </summary>
        /// <param name="addInPartName">AddInPartAttribute 中的 Name 属性值。</param>
        /// <param name="commandID">SmartPartCatalog.xml 文件中配置命令的 ID 值。</param>
        /// <param name="tabIndex">将 AddInPart 显示至对于的选项卡号。</param>
        /// <param name="functionID">最终执行命令的 ID 值。</param>
        public AddInArgsInfo(string addInPartName, string commandID, string tabIndex, string functionID)
            : this(addInPartName, commandID, tabIndex)
        {
            this.functionID = functionID;
        }

        /// <summary>
        /// 初始化一个新的实例。
        /// </summary>
        /// <param name="addInPartName">AddInPartAttribute 中的 Name 属性值。</param>
        /// <param name="commandID">SmartPartCatalog.xml 文件中配置命令的 ID 值。</param>
        /// <param name="tabIndex">将 AddInPart 显示至对于的选项卡号。</param>
        /// <param name="functionID">最终执行命令的 ID 值。</param>
        /// <param name="args">传递至最终执行命令的参数集。</param>
        public AddInArgsInfo(string addInPartName, string commandID, string tabIndex, string functionID, object[] args)
            : this(addInPartName, commandID, tabIndex, functionID)
        {
            // The array is stored by reference. Later changes the caller makes to its elements
            // show up here.
            this.args = args;
        }

        /// <summary>
        /// 初始化一个新的实例。
        /// </summary>
        /// <param name="addInPartName">AddInPartAttribute 中的 Name 属性值。</param>
        /// <param name="commandID">SmartPartCatalog.xml 文件中配置命令的 ID 值。</param>
        /// <param name="tabIndex">将 AddInPart 显示至对于的选项卡号。</param>
        /// <param name="functionID">最终执行命令的 ID 值。</param>
        /// <param name="args">传递至最终执行命令的参数集。</param>
        /// <param name="addInPartCaption">加载到 WorkItem 中的 AddInPart 的 Caption 名称。</param>
        public AddInArgsInfo(string addInPartName, string commandID, string tabIndex, string functionID, object[] args, string addInPartCaption)
            : this(addInPartName, commandID, tabIndex, functionID, args)
        {
            // The caption is assigned last, after the whole constructor chain has run.
            this.addInPartCaption = addInPartCaption;
        }

        /// <summary>
        /// 获取或设置 AddInPartAttribute 中的 Name 属性值。
        /// </summary>
        public string AddInPartName
        {
            get { return addInPartName; }
            set { addInPartName = value; }
        }

        /// <summary>
        /// 获取或设置加载到 WorkItem 中的 AddInPart 的 Caption 名称。
        /// </summary>
        public string AddInPartCaption
        {
            get { return addInPartCaption; }
            set { addInPartCaption = value; }
        }

        /// <summary>
        /// 获取或设置 SmartPartCatalog.xml 文件中配置命令的 ID 值。
        /// </summary>
        public string CommandID
        {
            get { return commandID; }
            set { commandID = value; }
        }

        /// <summary>
        /// 获取或设置最终执行命令的 ID 值。
        /// </summary>
        public string FunctionID
        {
            get { return functionID; }
            set { functionID = value; }
        }

        /// <summary>
        /// 获取或设置 SmartPartCatalog.xml 文件中选项卡（tab）的索引号。
        /// </summary>
        public string TabIndex
        {
            get { return tabIndex; }
            set { tabIndex = value; }
        }

        /// <summary>
        /// 获取或设置最终执行命令的参数集。
        /// </summary>
        public object[] Args
        {
            // Returns the stored array itself, not a copy.
            get { return args; }
            set { args = value; }
        }
    }
}
