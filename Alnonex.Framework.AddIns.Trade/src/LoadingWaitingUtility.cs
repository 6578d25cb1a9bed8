/*
 * Runs a task while a label covers a control to show a waiting message, then removes the label and
 * reports the result. Show creates the mask and the task info. The task updates the text through
 * DisplayMessage and can poll IsCancelled, which a mask click sets. Any exception the task throws
 * is stored in Error instead of propagating. The finish step always runs last: it removes and
 * disposes the mask, then calls completed. In background mode, finish is marshalled back to the UI
 * thread.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 一次等待任务的状态：任务里改 DisplayMessage，遮罩上的文字随之变化；可取消时点击遮罩置 IsCancelled。
    /// </summary>
    public class LoadingWaitingTaskInfo<T>
    {
        private string displayMessage;
        /// <summary>
        /// Wired by Show so each DisplayMessage change updates the mask.
        /// </summary>
        internal Action<string> MessageChanged;

        /// <summary>调用方传入的参数</summary>
        public T State { get; internal set; }

        /// <summary>遮罩上显示的文字</summary>
        public string DisplayMessage
        {
            get { return displayMessage; }
            set
            {
                displayMessage = value;
                Action<string> h = MessageChanged;
                // Copying the delegate to a local first avoids a race if another thread clears it
                // between the check and the call.
                if (h != null) h(value);
            }
        }

        /// <summary>用户已点击遮罩取消（仅可取消的任务）</summary>
        public bool IsCancelled { get; internal set; }

        /// <summary>任务抛出的异常（没有则为 null）</summary>
        public Exception Error { get; internal set; }
    }

    /// <summary>
    /// 在一个面板上盖一层“正在加载”遮罩，执行任务，完成后去掉遮罩。
    /// </summary>
    public static class LoadingWaitingUtility
    {
        /// <summary>
        /// 显示遮罩并执行 task。
        /// </summary>
        /// <param name="owner">被遮住的面板</param>
        /// <param name="task">要执行的任务</param>
        /// <param name="state">交给任务的参数（LoadingWaitingTaskInfo.State）</param>
        /// <param name="message">遮罩上的文字</param>
        /// <param name="runInBackground">true：任务在后台线程执行，界面不阻塞；false：在当前线程执行</param>
        /// <param name="cancelable">true：点击遮罩可取消（任务自行检查 IsCancelled）</param>
        /// <param name="completed">任务结束后在界面线程上调用（可为 null）</param>
        public static void Show<T>(Control owner, Action<LoadingWaitingTaskInfo<T>> task, T state, string message,
            bool runInBackground, bool cancelable, Action<LoadingWaitingTaskInfo<T>> completed)
        {
            if (task == null) throw new ArgumentNullException("task");
            LoadingWaitingTaskInfo<T> info = new LoadingWaitingTaskInfo<T> { State = state };
            // CreateMask returns null when the owner is missing or disposed. Every later use
            // checks for that, so the task still runs with no mask.
            Label mask = CreateMask(owner, message);
            // MessageChanged is not yet assigned here, so this only stores the text, which the
            // mask already shows.
            info.DisplayMessage = message;
            info.MessageChanged = text => RunOnUI(mask, () => mask.Text = text);
            if (cancelable && mask != null)
            {
                mask.Cursor = Cursors.Hand;
                // Clicking sets the flag and changes the text. Stopping is up to the task, which
                // must check IsCancelled.
                mask.Click += (s, e) => { info.IsCancelled = true; mask.Text = "正在取消..."; };
            }

            Action finish = () =>
            {
                // The mask may already have been disposed along with its owner, so it is only
                // removed if still alive.
                if (mask != null && !mask.IsDisposed)
                {
                    if (mask.Parent != null) mask.Parent.Controls.Remove(mask);
                    mask.Dispose();
                }
                if (completed != null) completed(info);
            };

            if (!runInBackground)
            {
                // Synchronous mode blocks the calling thread. The Refresh in CreateMask is what
                // makes the mask paint before the task starts.
                try { task(info); }
                catch (Exception ex) { info.Error = ex; }
                finish();
                return;
            }

            Thread worker = new Thread(() =>
            {
                try { task(info); }
                catch (Exception ex) { info.Error = ex; }
                // Tries the owner's thread first, then the mask's. If both are gone, completed
                // runs directly on the worker thread, so completed may then touch no controls.
                if (!RunOnUI(owner, finish) && !RunOnUI(mask, finish) && completed != null) completed(info);
            });
            // As a background thread it does not keep the process alive when the application
            // exits.
            worker.IsBackground = true;
            worker.Start();
        }

        private static Label CreateMask(Control owner, string message)
        {
            if (owner == null || owner.IsDisposed) return null;
            Label mask = new Label
            {
                Text = message,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = owner.BackColor,
                ForeColor = owner.ForeColor
            };
            owner.Controls.Add(mask);
            // BringToFront puts the mask above the owner's other children, and Fill docking covers
            // the whole client area.
            mask.BringToFront();
            mask.Refresh();
            return mask;
        }

        /// <summary>在控件的界面线程上执行；控件已不存在时返回 false</summary>
        private static bool RunOnUI(Control control, Action action)
        {
            if (control == null || control.IsDisposed) return false;
            // A control without a handle cannot BeginInvoke, so the action runs on the calling
            // thread.
            if (!control.IsHandleCreated)
            {
                action();
                return true;
            }
            if (control.InvokeRequired)
            {
                // BeginInvoke throws InvalidOperationException if the handle is destroyed between
                // the checks. That is reported as failure so the caller can try another control.
                try { control.BeginInvoke(action); }
                catch (InvalidOperationException) { return false; }
            }
            else
            {
                action();
            }
            return true;
        }
    }
}
