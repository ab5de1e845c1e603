/*
 * A modal dialog that loads a stealing list on a background thread and hands it to one of two data
 * view models. OK starts two background threads. The loader fills the shared list field through
 * the view model. The watcher polls until the loader's state includes Stopped, then, on the UI
 * thread, refreshes the chosen target and clicks Cancel. Cancel aborts the watcher first and then
 * the loader, joins each, and closes the form. Closing is refused while both threads are running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Operation.LoadFromStealing.ViewModel;

using System.Threading;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.UI.Operation.ViewModels;
using System.Collections;
using System.ComponentModel;




namespace IS.DaldeNia.UI.Operation.LoadFromStealing
{
    public class LoadFromStealingWinForm : AbstractWinForm, IExecutableDataForm<object>, IExecutableDataForm
    {
        Thread loaderThread;
        Thread watcherThread;
        /// <summary>
        /// Written by the loader thread and read by the watcher once the loader has stopped. It is
        /// not cleared between runs.
        /// </summary>
        IList list;
        public LoadFromStealingViewModel _viewModel;

        public LoadFromStealingWinForm()
        {
            InitializeComponent();
            _viewModel = new LoadFromStealingViewModel(this);
            editFormButtonsControl1.btnOk.Click += new EventHandler(btnOk_Click);
            editFormButtonsControl1.btnCancel.Click += new EventHandler(btnCancel_Click);
            this.Closing += new System.ComponentModel.CancelEventHandler(FormClosingEvent);
        }

        private void FormClosingEvent(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing is blocked only while both threads are alive. Once the watcher has finished
            // or been aborted, the form can close.
            if (loaderThread != null && loaderThread.IsAlive && watcherThread != null && watcherThread.IsAlive)
            {
                e.Cancel = true;
            }
        }

        #region IExecutableDataForm<object> Members

        public void Execute(DataFormExecuteType executeType, AfterExecuteAction<object> action, object[] properties)
        {
            this.ShowDialog();
            // Runs only after the modal dialog has closed, and always passes null.
            action(null);
        }

        public void Execute(IS.DaldeNia.Platform.Core.Data.Enum.DataFormExecuteType executeType, IS.DaldeNia.UI.Common.ViewModels.AfterExecuteActionList<object> actionList, object[] properties, bool withList)
        {
            throw new NotSupportedException();
        }

        public void Execute()
        {
            this.ShowDialog();
        }

        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            this.progressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.Location = new System.Drawing.Point(0, 41);
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(451, 36);
            this.editFormButtonsControl1.TabIndex = 2;
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.EditValue = 0;
            this.progressBarControl1.Enabled = false;
            this.progressBarControl1.Location = new System.Drawing.Point(0, 4);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(451, 31);
            this.progressBarControl1.TabIndex = 6;
            // 
            // LoadFromStealingWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 77);
            this.Controls.Add(this.progressBarControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoadFromStealingWinForm";
            this.Text = "Формирование может занять более 30 минут...";
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl editFormButtonsControl1;
        private DevExpress.XtraEditors.MarqueeProgressBarControl progressBarControl1;
        public System.Windows.Forms.BindingSource viewModelBindingSource;

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                editFormButtonsControl1.btnOk.Enabled = false;

                loaderThread = new Thread(() =>
                {
                  try
                  {
                    // The same flag decides which view model is refreshed in the watcher, so it
                    // must not change while a load is running.
                    if (_viewModel.LoadStealingRegisterOrPsm)
                    {
                      list = _viewModel.GetStealing();
                    }
                    else
                    {
                      list = _viewModel.GetPsmStealing();
                    }
                  }
                  catch (ThreadAbortException)
                  {
                    // Cancelled: the form is closing.
                  }
                  catch (Exception ex)
                  {
                    // A failed load is shown on the UI thread; the list is then refreshed empty.
                    Invoke(new MethodInvoker(() => ShowMessage("Ошибка при загрузке: " + ExceptionHelper.GetFullMessage(ex),
                      System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error)));
                  }
                  // The loader aborts itself, so its final state has the Stopped flag (Mono keeps
                  // AbortRequested beside it), which the watcher waits for.
                  Thread.CurrentThread.Abort();
                });
                // Polls in a tight loop with no wait. The test is a bit test because the loader's
                // state can carry other flags, such as Background, alongside Stopped.
                watcherThread = new Thread(new ThreadStart(() =>
                {
                  bool search = true;
                   
                  while (search)
                  {
                    if ((loaderThread.ThreadState & ThreadState.Stopped) != 0)
                    {
                      // Controls are touched only through Invoke, because this code runs on the
                      // watcher thread.
                      Invoke(new ThreadStart(() => { progressBarControl1.Enabled = false; }));
                      search = false;
                      Invoke(new MethodInvoker(() =>
                      {
                        if (_viewModel.LoadStealingRegisterOrPsm)
                        {
                          _viewModel.LoadStealing.RefreshForList(list);
                        }
                        else
                        {
                          _viewModel.LoadStealingPsmSvr.RefreshForListPsm(list);
                        }
                        editFormButtonsControl1.btnOk.Enabled = true;
                        // Closes the form through the same path as the Cancel button.
                        editFormButtonsControl1.btnCancel.PerformClick();
                      }));
                    }
                  }
                }));

                // Background threads do not keep the process alive if the application exits while
                // a load is running.
                loaderThread.IsBackground = true;
                watcherThread.IsBackground = true;

                loaderThread.Start();

                watcherThread.Start();
                progressBarControl1.Enabled = true;
            }
            catch
            {
                
            }
        }

        void btnCancel_Click(object sender, EventArgs e)
        { 
            try
            {
                if (watcherThread != null && watcherThread.IsAlive)
                {
                    // The watcher is stopped before the loader, so it cannot see the loader's
                    // abort as Stopped and refresh a view model with a partial list.
                    watcherThread.Abort();
                    watcherThread.Join();
                }
                if (loaderThread != null && loaderThread.IsAlive)
                {
                    loaderThread.Abort();
                    loaderThread.Join();
                }
            }
            catch (ThreadAbortException)
            {
            }
             finally
            {
                // The form is closed whether or not the threads ended cleanly.
                this.Close();
            }
        }

       
    }
}
