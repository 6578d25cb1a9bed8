/*
 * Static helpers for a WinForms add-in host. ExecuteAsync runs work off the UI thread and passes
 * results back through an ISynchronizeInvoke. The attribute and property helpers read and write
 * members by name through reflection. IO scans the AddIns folder under the application base
 * directory for DLLs and caches each type that carries an AddInPartAttribute or
 * AddInToolStripItemAttribute in one static list; later lookups read that list and extend it on a
 * miss. Linkage pairs attributed publisher events with attributed subscriber methods on other
 * add-ins, then wires or clears them (GetLinkageList, then BuildLinkageHandler or
 * DestroyLinkageHandler). DllHelper embeds a native window inside a control's area.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Alnonex.Framework.AddIn
{
    /// <summary>
    /// 用于定义 Alnonex Framework Event 的类。
    /// </summary>
    public class Utilities
    {
        /// <summary>
        /// 封装不带参数且不返回任何值的方法。此方法在 .NET Framework 中的 ThreadStart 中使用。
        /// </summary>
        public delegate void Action();
        /// <summary>
        /// 封装无参但具有返回类型为 T 的值的方法。
        /// </summary>
        /// <typeparam name="T">此委托封装的方法的返回类型。</typeparam>
        /// <returns>此委托封装的方法的返回类型。</returns>
        public delegate T Get<T>();

        #region 事件

        /// <summary>
        /// 应用程序启动后加载非核心的 Add-In 时事件标识。
        /// </summary>
        public const string OnLoad = "topic://Alnonex.Framework.AddIn.WinForms/OnLoad";

        /// <summary>
        /// 应用程序可换肤 Add-In 改变时事件标识。
        /// </summary>
        public const string OnSkinChanged = "topic://Alnonex.Framework.AddIn.WinForms/OnSkinChanged";

        #endregion

        /// <summary>
        /// 异步执行操作。
        /// </summary>
        /// <param name="asyncAction">异步执行的操作。</param>
        /// <param name="syncAction">GUI 同步执行的操作。</param>
        /// <param name="exceptionAction">处理异常的操作。</param>
        /// <param name="obj">初始化的同步对象。</param>
        public static void ExecuteAsync(Utilities.Action asyncAction, Utilities.Action syncAction, Action<Exception> exceptionAction, ISynchronizeInvoke obj)
        {
            // The empty delegate exists only so that BeginInvoke can start a thread-pool call
            // whose completion callback does the real work. Here Utilities.Action is the nested
            // parameterless delegate, while Action<Exception> in the signature still resolves to
            // System.Action<T> because its generic arity differs.
            Utilities.Action action = () =>
            {
            };

            #region C# 2.0
            // The callback runs on a pool thread once the empty delegate finishes, so asyncAction
            // never runs on the caller's thread. BeginInvoke on a delegate returns at once, so
            // ExecuteAsync does not wait for any of the three actions.
            action.BeginInvoke(t =>
            {
                try
                {
                    // asyncAction runs first and syncAction only after it returns normally. If
                    // asyncAction throws, syncAction is skipped and control goes straight to the
                    // catch block.
                    if (asyncAction != null) asyncAction();

                    // When InvokeRequired is true, obj.Invoke runs syncAction on the thread that
                    // owns obj and blocks the pool thread until it completes. An exception thrown
                    // by syncAction there is rethrown on the pool thread, so the catch below also
                    // receives it.
                    if (syncAction != null)
                        if (obj.InvokeRequired)
                            obj.Invoke(syncAction, null);
                        else
                            syncAction();
                }
                catch (Exception ex)
                {
                    // A failure from either action reaches exceptionAction, which is also
                    // marshalled to obj's thread when needed. With a null exceptionAction the
                    // exception is dropped silently.
                    if (exceptionAction != null)
                        if (obj.InvokeRequired)
                            obj.Invoke(exceptionAction, new object[] { ex });
                        else
                            exceptionAction(ex);
                }
                finally
                {
                    // EndInvoke is paired with the BeginInvoke above in finally, so the
                    // asynchronous call is completed whether the actions succeed or fail.
                    action.EndInvoke(t);
                }
            }, null);
            #endregion
        }

        /// <summary>
        /// 获取属性节点。
        /// </summary>
        /// <typeparam name="T">强类型属性参数。</typeparam>
        /// <param name="memberName">成员名。</param>
        /// <param name="obj">对象实例。</param>
        /// <returns>强类型属性参数。</returns>
        public static T GetAttribute<T>(string memberName, object obj) where T : Attribute
        {
            // GetMember returns every public member with that name, so overloaded methods produce
            // several entries and each one is checked in turn.
            MemberInfo[] mis = obj.GetType().GetMember(memberName);

            foreach (MemberInfo mi in mis)
            {
                // Inherited attributes count, because inherit is true. The first member that
                // carries T wins, and only its first matching attribute is returned.
                object[] objects = mi.GetCustomAttributes(typeof(T), true);
                if (objects.Length > 0)
                    return (T)objects[0];
            }

            // Because T is constrained to Attribute, default(T) is null. This is the result for an
            // unknown member name or when no member with that name carries T.
            return default(T);
        }

        /// <summary>
        /// 分析资源文件并创建关联的资源对象。
        /// </summary>
        /// <param name="resourceName">资源文件名。</param>
        /// <param name="type">资源文件所属类型。</param>
        /// <returns>创建一个新的资源对象。</returns>
        public static object GetManifestResourceObject(string resourceName, Type type)
        {
            // A null or empty name skips the lookup entirely and falls through to the null return
            // at the end.
            if (!string.IsNullOrEmpty(resourceName))
            {
                // The manifest resource name is built from the namespace of the given type, not
                // from the assembly name. For example, namespace A.B with resourceName Open yields
                // A.B.Resources.Open.ico, looked up in the assembly that declares type.
                using (Stream stream = type.Assembly.GetManifestResourceStream(string.Format("{0}.Resources.{1}.ico", type.Namespace, resourceName)))
                {
                    if (stream == null)
                        return null;
                    // The .ico stream is read as an Image and re-encoded as GIF into memory. A
                    // Bitmap is built from those bytes, and its icon handle becomes the Icon that
                    // is returned, so the result is an Icon typed as object.
                    Image img = Image.FromStream(stream);
                    MemoryStream memoryStream = new MemoryStream();
                    try
                    {
                        img.Save(memoryStream, ImageFormat.Gif);
                        Icon i = Icon.FromHandle(new Bitmap(memoryStream).GetHicon());
                        memoryStream.Close();
                        return i;
                    }
                    finally
                    {
                        if (memoryStream != null)
                            ((IDisposable)memoryStream).Dispose();
                    }
                }
            }
            // Null is the result both for an empty name and for a missing resource (stream == null
            // above).
            return null;
        }

        /// <summary>
        /// 设置属性。
        /// </summary>
        /// <param name="propertyName">属性名称。</param>
        /// <param name="value">属性值。</param>
        /// <param name="obj">对象实例。</param>
        public static void SetPropertyValue(string propertyName, string value, object obj)
        {
            // GetProperty looks up a public instance or static property by exact name. A missing
            // or read-only property makes the method do nothing, with no error.
            PropertyInfo pi = obj.GetType().GetProperty(propertyName);
            if (pi != null && pi.CanWrite)
                if (pi.PropertyType.Equals(typeof(string)))
                    pi.SetValue(obj, value, null);
                else if (pi.PropertyType.BaseType.Equals(typeof(Enum)))
                    pi.SetValue(obj, Enum.Parse(pi.PropertyType, value), null);
                else
                {
                    // For types other than string or enum, the value is converted by any public
                    // static method on the property type that returns that type and takes a single
                    // string, such as a Parse method. For example, an int property given "12" is
                    // set through Int32.Parse, giving 12.
                    MethodInfo[] mis = pi.PropertyType.GetMethods();
                    foreach (MethodInfo mi in mis)
                    {
                        // Every method that fits is invoked and assigned in turn, so if several
                        // match, the last one in GetMethods order decides the final value. If none
                        // match, the property is left unchanged.
                        if (mi.IsStatic && mi.ReturnType.Equals(pi.PropertyType))
                        {
                            ParameterInfo[] pis = mi.GetParameters();
                            if (pis.Length == 1 && pis[0].ParameterType == typeof(string))
                                pi.SetValue(obj, mi.Invoke(null, new object[] { value }), null);
                        }
                    }
                }
        }

        /// <summary>
        /// 获取全部属性节点。
        /// </summary>
        /// <typeparam name="T">强类型属性参数。</typeparam>
        /// <param name="obj">对象实例。</param>
        /// <returns>返回强类型属性的参数集。</returns>
        public static IList<KeyValuePair<string, string>> GetPropertyNameValues<T>(object obj) where T : Attribute
        {
            // The result is a new list on each call; it is empty when no property carries T or all
            // such values are null.
            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
            PropertyInfo[] pis = obj.GetType().GetProperties();
            foreach (PropertyInfo pi in pis)
            {
                // Properties whose value is null are left out. The others are stored by their
                // ToString() text, the same string form that SetPropertyValue accepts.
                if (pi.IsDefined(typeof(T), true) && pi.GetValue(obj, null) != null)
                    pairs.Add(new KeyValuePair<string, string>(pi.Name, pi.GetValue(obj, null).ToString()));
            }
            return pairs;
        }

        /// <summary>
        /// 设置参数属性。
        /// </summary>
        /// <param name="obj">对象实例。</param>
        /// <param name="type">对象实例类型。</param>
        /// <param name="setValue">执行绑定对象实例属性值的操作。</param>
        public static void SetInitArgs(object obj, Type type, Action<PropertyInfo> setValue)
        {
            // Properties are taken from the type argument, not from obj.GetType(), and only those
            // marked InitializedArgsAttribute (including inherited marks) are chosen.
            // Array.FindAll returns an empty array rather than null when none match.
            PropertyInfo[] pia = Array.FindAll<PropertyInfo>(type.GetProperties(), delegate(PropertyInfo pi) { return pi.IsDefined(typeof(InitializedArgsAttribute), true); });
            if (pia != null && pia.Length > 0)
            {
                foreach (PropertyInfo pi in pia)
                {
                    // setValue is called once per marked property in GetProperties order. A null
                    // setValue makes the whole method a no-op.
                    if (setValue != null) setValue(pi);
                }
            }
        }

        /// <summary>
        /// 创建 AddIn 属性集。
        /// </summary>
        /// <typeparam name="T">AddIn 类型。</typeparam>
        /// <param name="oldName">旧的 Add-In 名称。</param>
        /// <param name="type">类型。</param>
        /// <returns>AddIn 属性集。</returns>
        public static T SetAttributeName<T>(string oldName, Type type) where T : Attribute
        {
            // The file name comes from the simple name of the type's assembly plus ".dll", and the
            // type name from the type's namespace plus oldName. For example, assembly Foo.Parts,
            // namespace Foo.Parts and oldName Editor look up Foo.Parts.dll / Foo.Parts.Editor. If
            // no entry is found, GetAddInObjectInfo returns null and reading .Attribute throws
            // NullReferenceException.
            return Utilities.IO.GetAddInObjectInfo<T>(Assembly.GetAssembly(type).GetName().Name + ".dll", type.Namespace + "." + oldName).Attribute;
        }

        /// <summary>
        /// 创建 AddInPart 特性。
        /// </summary>
        /// <param name="oldName">AddInPart 名称。</param>
        /// <param name="type">类型。</param>
        /// <param name="newName">新名字。</param>
        public static void SetAddInPartAttributeName(string oldName, Type type, string newName)
        {
            // The new Name is written to the attribute object that the lookup returns; the type
            // itself is not modified.
            Utilities.SetAttributeName<AddInPartAttribute>(oldName, type).Name = newName;
        }

        /// <summary>
        /// Add-In 输入输出。
        /// </summary>
        public class IO
        {
            /// <summary>
            /// 获取是否加载过 Add-In。
            /// </summary>
            public static bool LoadAddInObjectsCompleted
            {
                // True only after the parameterless LoadAddInObjects has finished its folder scan
                // once; the lazy per-file loads in GetAddInObjectInfo do not set it.
                get { return IsLoadAddInObjectsCompleted; }
            }

            /// <summary>
            /// Guards the full folder scan so it runs at most once per process. It is set even when
            /// some DLLs failed to load.
            /// </summary>
            private static bool IsLoadAddInObjectsCompleted = false;
            /// <summary>
            /// Shared cache of discovered add-in types, keyed in practice by full type name plus
            /// attribute kind. AddInObjectInfoList and GetAddInObjectInfoList both hand out this
            /// same list, so changes made through either one are seen by every lookup.
            /// </summary>
            private static List<AddInObjectInfo<Attribute>> addInObjectInfoList = new List<AddInObjectInfo<Attribute>>();

            /// <summary>
            /// 获取全部加载的 Add-In。
            /// </summary>
            public static List<AddInObjectInfo<Attribute>> AddInObjectInfoList
            {
                get { return addInObjectInfoList; }
            }

            /// <summary>
            /// 获取已加载的 Add-In，可以根据 type 类型过滤。
            /// </summary>
            /// <typeparam name="T">类型。</typeparam>
            /// <returns>已加载的类型集合。</returns>
            public static IList<AddInObjectInfo<T>> GetLoadedAddInObjectInfoList<T>() where T : Attribute
            {
                // Reads only what is already cached and never triggers loading, so before
                // LoadAddInObjects it returns an empty list. Each match is rewrapped as a new
                // AddInObjectInfo<T> with the attribute cast to T.
                return IO.AddInObjectInfoList.FindAll(delegate(AddInObjectInfo<Attribute> ai) { return ai.Attribute is T; }).ConvertAll<AddInObjectInfo<T>>(
                    delegate(AddInObjectInfo<Attribute> ai) { return new AddInObjectInfo<T>(ai.FileName, ai.Type, (T)(object)ai.Attribute); });
            }

            /// <summary>
            /// 获取已加载的 Add-In，可以根据 group 名称过滤。
            /// </summary>
            /// <param name="group">Add-In 所属的分组。</param>
            /// <returns>已加载的类型集合。</returns>
            public static IList<AddInObjectInfo<AddInPartAttribute>> GetLoadedAddInObjectInfoListByGroup(string group)
            {
                // Only AddInPartAttribute entries are considered, and Group is compared with
                // string ==, which is ordinal and case-sensitive; a null group matches entries
                // whose Group is null.
                return IO.AddInObjectInfoList.FindAll(delegate(AddInObjectInfo<Attribute> ai) { return ai.Attribute is AddInPartAttribute && ((AddInPartAttribute)(object)ai.Attribute).Group == group; }).ConvertAll<AddInObjectInfo<AddInPartAttribute>>(
                    delegate(AddInObjectInfo<Attribute> ai) { return new AddInObjectInfo<AddInPartAttribute>(ai.FileName, ai.Type, (AddInPartAttribute)(object)ai.Attribute); });
            }

            /// <summary>
            /// 获取已加载的 Add-In。
            /// </summary>
            /// <typeparam name="T">类型。</typeparam>
            /// <param name="fileName">所在文件的名称。</param>
            /// <param name="typeName">名字空间的完全限定类型名称，不作区分大小写。</param>
            /// <returns>类型集合。</returns>
            public static AddInObjectInfo<T> GetAddInObjectInfo<T>(string fileName, string typeName) where T : Attribute
            {
                // The first search needs the file name, the full type name and the attribute kind
                // to all match. Both names are compared with ==, so case must match exactly.
                AddInObjectInfo<Attribute> ai = IO.AddInObjectInfoList.Find(delegate(AddInObjectInfo<Attribute> info) { return info.FileName == fileName && info.Type.FullName == typeName && (object)info.Attribute is T; });
                if (ai == null)
                {
                    // On a miss, only the one named DLL is scanned, for attribute T, and the new
                    // entries are appended to the shared cache. A failure in Assembly.LoadFrom is
                    // rethrown to the caller here and is not caught.
                    IO.LoadAddInObjects<T>(Path.Combine(GetAddInFolder(AddInsFolderName), fileName));
                    // After loading, the search matches only on file name and full type name.
                    ai = IO.AddInObjectInfoList.Find(delegate(AddInObjectInfo<Attribute> info) { return info.FileName == fileName && info.Type.FullName == typeName; });
                }
                // Null means the DLL holds no type with that full name carrying T, or that its
                // types could not be enumerated.
                if (ai == null)
                    return null;

                return new AddInObjectInfo<T>(ai.FileName, ai.Type, (T)(object)ai.Attribute);
            }

            /// <summary>
            /// 获取 Add-In 类型。
            /// </summary>
            public static void LoadAddInObjects()
            {
                // A second call returns at once, so DLLs added to the folder later are picked up
                // only through GetAddInObjectInfo.
                if (IsLoadAddInObjectsCompleted)
                    return;

                // GetAddInFolder creates the folder when missing, so a first run finds no DLLs
                // instead of failing.
                string[] strs = Directory.GetFiles(GetAddInFolder(AddInsFolderName), "*.dll");
                foreach (string str in strs)
                {
                    try
                    {
                        // Each DLL is scanned twice, once per attribute kind. A type carrying both
                        // attributes therefore gets two cache entries.
                        LoadAddInObjects<AddInPartAttribute>(str);
                        LoadAddInObjects<AddInToolStripItemAttribute>(str);
                    }
                    catch
                    {
                        // A DLL that cannot be loaded is reported in a message box and skipped,
                        // and the loop continues with the next file.
                        System.Windows.Forms.MessageBox.Show("Load Failure :" + str);
                    }
                }
                // Set after the loop whatever the outcome, so failed files are not retried by a
                // later call.
                IsLoadAddInObjectsCompleted = true;
            }

            /// <summary>
            /// Holds the assembly most recently loaded by LoadAddInObjects&lt;T&gt;; it is
            /// overwritten on every load.
            /// </summary>
            private static Assembly asm = null;
            /// <summary>
            /// 获取全部 Add-In 集合。
            /// </summary>
            /// <returns></returns>
            public static List<AddInObjectInfo<Attribute>> GetAddInObjectInfoList()
            {
                return addInObjectInfoList;
            }

            #region 

            private static void LoadAddInObjects<T>(string fileName) where T : Attribute
            {
                try
                {
                    // Assembly.LoadFrom takes a path; a failure here is rethrown by the outer
                    // catch to the caller.
                    asm = Assembly.LoadFrom(fileName);
                    if (asm != null)
                    {
                        try
                        {
                            // Any exception from GetTypes or from the loop below is swallowed by
                            // the inner catch. This leaves the cache with whatever entries were
                            // added before the failure.
                            Type[] types = asm.GetTypes();

                            if (types != null)
                                foreach (Type type in types)
                                {
                                    // An entry is added only if no cached entry already has the
                                    // same full type name with an attribute of kind T. Because the
                                    // file name is not part of this check, a same-named type in a
                                    // second DLL is ignored. The stored attribute is the first
                                    // instance of T found on the type, including inherited ones.
                                    if (!addInObjectInfoList.Exists(delegate(AddInObjectInfo<Attribute> ai)
                                    {
                                        return ai.Type.FullName == type.FullName && (object)ai.Attribute is T;
                                    })
                                    && type.IsDefined(typeof(T), true))
                                        addInObjectInfoList.Add(new AddInObjectInfo<Attribute>(Path.GetFileName(fileName), type, type.GetCustomAttributes(typeof(T), true)[0] as Attribute));
                                }
                        }
                        catch (Exception) { }
                    }
                }
                catch (Exception ex)
                {
                    // Rethrows the load failure, so the folder scan can catch it and report the
                    // file.
                    throw ex;
                }
            }

            /// <summary>
            /// Resolves folderName against the application base directory rather than the current
            /// working directory, and creates it if missing.
            /// </summary>
            private static string GetAddInFolder(string folderName)
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folderName);
                // Creating the directory here lets callers such as Directory.GetFiles run without
                // first checking that it exists.
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                return path;
            }

            #endregion

            /// <summary>
            /// Add-In ContentPart 的默认存储目录。
            /// </summary>
            private const string AddInsFolderName = "AddIns";

            /// <summary>
            /// 执行参数
            /// </summary>
            /// <param name="fileName">Assmbelby 的文件名。</param>
            /// <param name="typeName">执行命令是所属类型的名称。</param>
            /// <returns>执行参数</returns>
            public static IExecuter CreateExecuter(string fileName, string typeName)
            {
                // The file name is resolved inside the AddIns folder; a missing file gives null
                // without any load attempt.
                string fileFullName = Path.Combine(GetAddInFolder(AddInsFolderName), fileName);
                if (File.Exists(fileFullName))
                {
                    // Assembly.LoadFrom is called on every CreateExecuter call; this path does not
                    // read the shared add-in cache.
                    Assembly assm = Assembly.LoadFrom(fileFullName);
                    Type type = assm.GetType(typeName);
                    // Assembly.GetType here is case-sensitive, while the interface check matches
                    // IExecuter's full name ignoring case.
                    if (type != null && type.GetInterface(typeof(IExecuter).FullName, true) != null)
                    {
                        // CreateInstance with ignoreCase true calls a public parameterless
                        // constructor; the as cast turns any non-IExecuter result into null.
                        return type.Assembly.CreateInstance(type.FullName, true) as IExecuter;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Add-In 关联。
        /// </summary>
        public class Linkage
        {
            /// <summary>
            /// 获取所有声明了发布事件的类型。
            /// </summary>
            /// <param name="objectType">Add-In 类型。</param>
            /// <returns>所有声明事件的类型。</returns>
            private static IList<EventInfo> GetLinkageEvents(Type objectType)
            {
                List<EventInfo> eventList = new List<EventInfo>();
                // Only public instance events are considered, so static or non-public events can
                // never become publishers.
                EventInfo[] events = objectType.GetEvents(BindingFlags.Instance | BindingFlags.Public);
                if (events != null)
                    foreach (EventInfo ei in events)
                    {
                        if (ei.IsDefined(typeof(LinkageEventPublicationAttribute), true))
                        {
                            eventList.Add(ei);
                        }
                    }
                return eventList;
            }

            /// <summary>
            /// 获取所有声订阅了发布事件的方法。
            /// </summary>
            /// <param name="objectType">Add-In 类型。</param>
            /// <returns>所有声明事件的方法。</returns>
            private static IList<MethodInfo> GetLinkageEventuates(Type objectType)
            {
                List<MethodInfo> methodList = new List<MethodInfo>();
                // Likewise only public instance methods marked LinkageEventSubscriptionAttribute
                // become subscriber candidates; the parameter-count rule is applied by the
                // callers.
                MethodInfo[] es = objectType.GetMethods(BindingFlags.Instance | BindingFlags.Public);
                if (es != null)
                    foreach (MethodInfo ei in es)
                    {
                        if (ei.IsDefined(typeof(LinkageEventSubscriptionAttribute), true))
                        {
                            methodList.Add(ei);
                        }
                    }
                return methodList;
            }

            /// <summary>
            /// 获取用于构建 Add-In 所有可用关联的集合。
            /// </summary>
            /// <typeparam name="T">类型。</typeparam>
            /// <param name="objs">类型集合。</param>
            /// <returns>可用于构建 Add-In 所有可用关联的集合。</returns>
            public static IList<Linkage<T>> GetLinkageList<T>(IList<T> objs) where T : IAddInContent
            {
                // Candidates are gathered first and paired afterwards, so every publisher is
                // checked against subscribers from all add-ins, including those listed after it in
                // objs.
                List<Linkage<T>> list = new List<Linkage<T>>();
                List<LinkageAdvObject<T>> activeObjects = new List<LinkageAdvObject<T>>();
                List<LinkageAdvObject<T>> passiveObjects = new List<LinkageAdvObject<T>>();
                foreach (T obj in objs)
                {
                    //查找声明委托的对象;
                    IList<EventInfo> eis = GetLinkageEvents(obj.AddPart.GetType());
                    // Each attributed event becomes an active candidate whose Type is the event's
                    // delegate type, used only for matching below.
                    foreach (EventInfo ei in eis)
                    {
                        LinkageAdvObject<T> activeObj = new LinkageAdvObject<T>();
                        activeObj.Object = obj;
                        activeObj.Key = ei.Name;
                        activeObj.Type = ei.EventHandlerType;
                        activeObjects.Add(activeObj);
                    }

                    //查找实现订阅的方法;
                    IList<MethodInfo> mis = GetLinkageEventuates(obj.AddPart.GetType());
                    foreach (MethodInfo mi in mis)
                    {
                        //订阅方法必须合法;
                        if (mi.GetParameters().Length == 2)
                        {
                            // Only two-parameter subscriber methods reach here. Their Type is
                            // always built as EventHandler<X>, where X is the second parameter's
                            // type, so an event declared with a non-generic delegate such as
                            // EventHandler can never match.
                            LinkageAdvObject<T> passiveObj = new LinkageAdvObject<T>();
                            passiveObj.Object = obj;
                            passiveObj.Key = mi.Name;

                            // For example, a method OnSelected(object sender,
                            // DataEventArgs<string> e) gives EventHandler<DataEventArgs<string>>.
                            // That matches an event declared as
                            // EventHandler<DataEventArgs<string>> on another add-in.
                            passiveObj.Type = typeof(EventHandler<>).MakeGenericType(new Type[] { mi.GetParameters()[1].ParameterType });
                            passiveObjects.Add(passiveObj);
                        }
                    }
                }

                // Every active is paired with every passive, so a activeObjects and p
                // passiveObjects can yield up to a × p links. An add-in is never linked to itself,
                // because of the Equals check.
                foreach (LinkageAdvObject<T> activeObj in activeObjects)
                {
                    foreach (LinkageAdvObject<T> passiveObj in passiveObjects)
                    {
                        //如果类型一致且对象实例不同，则允许被订阅;
                        if (!activeObj.Object.Equals(passiveObj.Object) && activeObj.Type.Equals(passiveObj.Type))
                        {
                            // Only Object and Key are copied into the link; the Type values served
                            // only to decide the match.
                            Linkage<T> linkage = new Linkage<T>();
                            linkage.ActiveObject.Object = activeObj.Object;
                            linkage.ActiveObject.Key = activeObj.Key;

                            linkage.PassiveObject.Object = passiveObj.Object;
                            linkage.PassiveObject.Key = passiveObj.Key;
                            list.Add(linkage);
                        }
                    }
                }
                // An empty objs list, or one with no matching pairs, returns an empty list.
                return list;
            }

            /// <summary>
            /// 获取用于构建删除状态 Add-In 的关联集合。
            /// </summary>
            /// <typeparam name="T">类型。</typeparam>
            /// <param name="objs">类型集合。</param>
            /// <param name="deleteObj">待删除状态的类型集合。</param>
            /// <returns>用于构建删除状态 Add-In 的关联集合。</returns>
            public static IList<Linkage<T>> GetLinkageList<T>(IList<T> objs, T deleteObj) where T : IAddInContent
            {
                // Unlike the overload above, this one only builds links whose subscriber is
                // deleteObj.
                List<Linkage<T>> list = new List<Linkage<T>>();
                // A null deleteObj returns an empty list before any reflection is done.
                if (deleteObj == null)
                    return list;
                List<LinkageAdvObject<T>> activeObjects = new List<LinkageAdvObject<T>>();
                //查找指定 WorkItem 中所有 Add-In 的发布事件;
                foreach (T obj in objs)
                {
                    // Publisher events are gathered from every add-in in objs. If deleteObj is
                    // also in objs, its own events are later excluded by the Equals check.
                    IList<EventInfo> eis = GetLinkageEvents(obj.AddPart.GetType());
                    foreach (EventInfo ei in eis)
                    {
                        LinkageAdvObject<T> activeObj = new LinkageAdvObject<T>();
                        activeObj.Object = obj;
                        activeObj.Key = ei.Name;
                        activeObj.Type = ei.EventHandlerType;
                        activeObjects.Add(activeObj);
                    }
                }
                List<LinkageAdvObject<T>> passiveObjects = new List<LinkageAdvObject<T>>();
                // Subscriber candidates come only from deleteObj, with the same two-parameter rule
                // and EventHandler<X> typing as in the other overload.
                IList<MethodInfo> mis = GetLinkageEventuates(deleteObj.AddPart.GetType());
                foreach (MethodInfo mi in mis)
                {
                    if (mi.GetParameters().Length == 2)
                    {
                        LinkageAdvObject<T> passiveObj = new LinkageAdvObject<T>();
                        passiveObj.Object = deleteObj;
                        passiveObj.Key = mi.Name;
                        passiveObj.Type = typeof(EventHandler<>).MakeGenericType(new Type[] { mi.GetParameters()[1].ParameterType });
                        passiveObjects.Add(passiveObj);
                    }
                }

                #region 查找匹配的对象实现关联
                // The pairing rules match the other overload, so the result lists each publisher
                // event on another add-in that deleteObj's methods can subscribe to.
                foreach (LinkageAdvObject<T> activeObj in activeObjects)
                {
                    foreach (LinkageAdvObject<T> passiveObj in passiveObjects)
                    {
                        if (!activeObj.Object.Equals(passiveObj.Object) && activeObj.Type.Equals(passiveObj.Type))//去除反射关联;
                        {
                            Linkage<T> linkage = new Linkage<T>();
                            linkage.ActiveObject.Object = activeObj.Object;
                            linkage.ActiveObject.Key = activeObj.Key;

                            linkage.PassiveObject.Object = passiveObj.Object;
                            linkage.PassiveObject.Key = passiveObj.Key;
                            list.Add(linkage);
                        }
                    }
                }
                #endregion
                // The list may be empty when deleteObj has no matching subscriber methods.
                return list;
            }

            /// <summary>
            /// 销毁关联事件。
            /// </summary>
            /// <typeparam name="T">类型。</typeparam>
            /// <param name="linkageList">关联集合。</param>
            public static void DestroyLinkageHandler<T>(IList<Linkage<T>> linkageList) where T : IAddInContent
            {
                // Each link is handled by its publisher side only; the subscriber's key is not
                // used here.
                foreach (Linkage<T> linkage in linkageList)
                {
                    //将 .NET Framework 事件执行初始化;当此段代码加载至 Instance 以外（如 AddInWrapper）的域对象时会失效。
                    T actObj = linkage.ActiveObject.Object;
                    // The event is looked up by name on the publisher's runtime AddPart type; a
                    // link whose event is not found is skipped.
                    EventInfo e = actObj.AddPart.GetType().GetEvent(linkage.ActiveObject.Key);
                    // The event is cleared by setting to null the non-public instance field with
                    // the event's name on the declaring type. This drops every handler on that
                    // event, not only the linked one. If no such field exists, GetField returns
                    // null and the call throws NullReferenceException.
                    if (e != null)
                        e.DeclaringType.GetField(linkage.ActiveObject.Key, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(linkage.ActiveObject.Object.AddPart, null);
                }
            }

            /// <summary>
            /// 构建关联事件。
            /// </summary>
            /// <typeparam name="T">类型。</typeparam>
            /// <param name="linkageList">关联集合。</param>
            public static void BuildLinkageHandler<T>(IList<Linkage<T>> linkageList) where T : IAddInContent
            {
                // Links are processed in list order, each resolved by name again on the live
                // AddPart instances rather than from cached reflection data.
                foreach (Linkage<T> linkage in linkageList)
                {
                    T actObj = linkage.ActiveObject.Object;
                    EventInfo e = actObj.AddPart.GetType().GetEvent(linkage.ActiveObject.Key);

                    T passObj = linkage.PassiveObject.Object;
                    // GetMethod by name finds a public method; a link whose event or method is
                    // missing is skipped silently.
                    MethodInfo m = passObj.AddPart.GetType().GetMethod(linkage.PassiveObject.Key);
                    // Removing a freshly created delegate before adding it works because delegates
                    // compare equal by target and method. This makes the build repeatable: calling
                    // BuildLinkageHandler twice on the same list still leaves one handler per
                    // link.
                    if (e != null && m != null)
                    {
                        #region Action 二次先判断再加载
                        //关联实现;
                        e.RemoveEventHandler(linkage.ActiveObject.Object.AddPart, Delegate.CreateDelegate(e.EventHandlerType, linkage.PassiveObject.Object.AddPart, m));
                        // Delegate.CreateDelegate binds the method to the subscriber's AddPart
                        // using the event's own delegate type; a signature that does not fit makes
                        // it throw.
                        e.AddEventHandler(linkage.ActiveObject.Object.AddPart, Delegate.CreateDelegate(e.EventHandlerType, linkage.PassiveObject.Object.AddPart, m));
                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// 辅助 DLL 的调用。
        /// </summary>
        public class DllHelper
        {
            //声明enum类型中各数据的常量,在uWin用的窗口中显示格式声明有用,
            private enum ShowWindowStyles : short
            {
                /// <summary>Hides the window and activates another window.</summary>
                SW_HIDE = 0,
                /// <summary>Activates and displays a window. If the window is minimized 
                /// or maximized, the system restores it to its original size and 
                /// position. An application should specify this flag when displaying 
                /// the window for the first time.</summary>
                SW_SHOWNORMAL = 1,
                /// <summary>Same as SW_SHOWNORMAL.</summary>
                SW_NORMAL = 1,
                /// <summary>Activates the window and displays it as a minimized window.</summary>
                SW_SHOWMINIMIZED = 2,
                /// <summary>Activates the window and displays it as a maximized window.</summary>       
                SW_SHOWMAXIMIZED = 3,
                /// <summary>Maximizes the specified window.</summary>
                SW_MAXIMIZE = 3,
                /// <summary>Displays a window in its most recent size and position. 
                /// This value is similar to the SW_SHOWNORMAL, except 
                /// the window is not actived.</summary>
                SW_SHOWNOACTIVATE = 4,
                /// <summary>Activates the window and displays it in its current size 
                /// and position.</summary>
                SW_SHOW = 5,
                /// <summary>Minimizes the specified window and activates the 
                /// next top-level window in the Z order.</summary>
                SW_MINIMIZE = 6,
                /// <summary>Displays the window as a minimized window. This value is 
                /// similar to the SW_SHOWMINIMIZED, except the 
                /// window is not activated.</summary>
                SW_SHOWMINNOACTIVE = 7,
                /// <summary>Displays the window in its current size and position. This 
                /// value is similar to the SW_SHOW, except the window 
                /// is not activated.</summary>
                SW_SHOWNA = 8,
                /// <summary>Activates and displays the window. If the window is 
                /// minimized or maximized, the system restores it to its 
                /// original size and position. An application should specify 
                /// this flag when restoring a minimized window.</summary>
                SW_RESTORE = 9,
                /// <summary>Sets the show state based on the SW_* value specified in the 
                /// STARTUPINFO structure passed to the CreateProcess 
                /// function by the program that started the application.</summary>
                SW_SHOWDEFAULT = 10,
                ///  <summary>Windows 2000/XP: Minimizes a window, even if the thread 
                /// that owns the window is not responding. This flag should only be 
                /// used when minimizing windows from a different thread.</summary>
                SW_FORCEMINIMIZE = 11,
                SW_MAX = 11
            }

            /// <summary>
            /// Win32 user32 entry points used by OpenWindowForm and ResizeControl to reparent, show
            /// and size a native window by handle.
            /// </summary>
            [DllImport("user32.dll")]
            private static extern int SetParent(IntPtr hWndChild, IntPtr hWndParent);

            [DllImport("user32.dll")]
            private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

            [DllImport("user32.dll", SetLastError = true)]
            private static extern bool PostMessage(IntPtr hWnd, System.UInt32 Msg, int wParam, int lParam);


            [DllImport("user32.dll")]
            private static extern Boolean SetWindowPos(IntPtr hWnd, Int32 hWndInsertAfter, Int32 X, Int32 Y, Int32 cx, Int32 cy, UInt32 uFlags);

            [DllImport("user32.dll")]
            private static extern int SendMessage(IntPtr hWnd, UInt32 Msg, Int32 wParam, Int32 lParam);

            [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            private static extern UInt32 SetWindowLong(IntPtr hwnd, Int32 nIndex, UInt32 newLong);

            [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            private static extern UInt32 GetWindowLong(IntPtr hwnd, Int32 nIndex);

            [DllImport("user32.dll", CharSet = CharSet.Auto)]
            private static extern bool ShowWindow(IntPtr hWnd, short State);

            /// <summary>
            /// Message and flag values as declared here are passed unchanged to SendMessage,
            /// PostMessage and SetWindowPos in ResizeControl.
            /// </summary>
            private const Int32 HWND_TOP = 0;
            private const Int32 WM_COMMAND = 0x0112;
            private const Int32 WM_QT_PAINT = 0xC2DC;
            private const Int32 WM_PAINT = 0x000F;
            private const Int32 WM_SIZE = 0x05;
            private const Int32 SWP_FRAMECHANGED = 0x0020;

            /// <summary>
            /// 设置父窗口Form
            /// </summary>
            /// <param name="parentHandle">父窗口句柄</param>
            /// <param name="childHandle">子窗口句柄</param>
            /// <param name="parent">子窗口实际定位控件</param>
            public static void OpenWindowForm(IntPtr parentHandle, IntPtr childHandle, Control parent)
            {
                // The child is shown maximized before reparenting.
                ShowWindow(childHandle, 3); //3代表 SW_SHOWMAXIMIZED;最大化窗口。 
                // Reparenting must come before the resize. For a child window, SetWindowPos
                // coordinates are relative to the parent's client area, so position (0,0) then
                // means the parent's top-left corner.
                SetParent(childHandle, parentHandle);  //嵌入到wrapper 
                // The size comes from the managed control, while the parent handle passed
                // separately determines where the child is embedded.
                DllHelper.ResizeControl(childHandle, parent.Width, parent.Height);
            }

            /// <summary>
            /// Sends a fixed sequence of messages and a position change to the window p, sized to
            /// width by height.
            /// </summary>
            private static void ResizeControl(IntPtr p, int width, int height)
            {
                // SendMessage is synchronous and returns only after p has processed the message.
                SendMessage(p, WM_COMMAND, WM_PAINT, 0);
                // PostMessage only queues the message and returns at once, so it may be handled
                // after the calls that follow.
                PostMessage(p, WM_QT_PAINT, 0, 0);
                // Places p at (0,0) with HWND_TOP and the given size; SWP_FRAMECHANGED makes the
                // frame get recalculated.
                SetWindowPos(p, HWND_TOP, 0, 0, width, height, SWP_FRAMECHANGED);
                // The final synchronous message is sent after the new size is already in place.
                SendMessage(p, WM_COMMAND, (int)WM_SIZE, 0);
            }
        }
    }
}
