using System.Reflection;

// 程序的版本 (Application.ProductVersion：标题、关于、升级提示)，与随程序安装的 Versioninfo.xml 一致。
[assembly: AssemblyVersion("1.0.0.0")]
