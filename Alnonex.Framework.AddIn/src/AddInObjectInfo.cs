/*
 * Bundles a type with the path it was loaded from and a metadata attribute of type T; only the
 * attribute can be replaced after construction.
 */
using System;

namespace Alnonex.Framework.AddIn
{
    /// <summary>
    /// 表示适用于程序的对象信息
    /// </summary>
    public class AddInObjectInfo<T> where T : Attribute
    {
        string fileName;
        Type type;
        T attribute;

        public AddInObjectInfo(string fileName, Type type, T attribute)
        {
            this.fileName = fileName;
            this.type = type;
            this.attribute = attribute;
        }

        /// <summary>
        /// 适用对象的装载路径
        /// </summary>
        public string FileName
        {
            get { return fileName; }
        }

        /// <summary>
        /// 对象的类型
        /// </summary>
        public Type Type
        {
            get { return type; }
        }

        /// <summary>
        /// 与对象相关的元数据属性
        /// </summary>
        public T Attribute
        {
            get { return attribute; }
            set { attribute = value; }
        }

        /// <summary>
        /// The display text comes from the attribute's own ToString, so an instance whose attribute
        /// is null throws NullReferenceException here.
        /// </summary>
        public override string ToString()
        {
            return attribute.ToString();
        }
    }
}
