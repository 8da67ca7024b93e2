/*
 * Shows the well-browser model in a modal WPF window placed near a host form, and closes it as
 * soon as the model raises SelectionMade. Selecting, double-clicking a row or pressing Esc all go
 * through the model's commands. After ShowDialog returns, the model's Selected holds the picked
 * record, or null if the user dismissed the list. Close and Dispose both detach the handlers
 * hooked to the model.
 */
using FENVITEC.IP.UI.WinForms;
using FENVITEC.Utils.NET;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PRIRORA.IP.Kingdom.DataLink.UI
{
	/// <summary>
	/// Interaction logic for KingdomWellBrowserForm.xaml
	/// </summary>
	internal partial class KingdomWellBrowserForm : UserControl, IDisposable
	{
		private FENVITEC.IP.UI.WinForms.BaseVclConversionForm _parent;
		private KingdomWellBrowser _model;
		private Window _window;

		private void OnSelectionMade(object sender, EventArgs e)
		{
			Close();
		}

		public KingdomWellBrowserForm(
			FENVITEC.IP.UI.WinForms.BaseVclConversionForm form,
			KingdomWellBrowser state
		)
		{
			_parent = form;
			_model = state;
			_model.SelectionMade += OnSelectionMade;
			DataContext = _model;

			// Grid handlers are hooked after this call because the named gridWells element exists
			// only once the XAML is loaded.
			this.InitializeComponent();

			// Code behind event handlers

			gridWells.SelectionChanged += _model.SelectCommand.OnSelectionChanged;
		}

		private const int WindowHeight = 500;
		private const int WindowWidth = 400;
		
		public void ShowDialog(string title)
		{
			// The window's top-left is offset by a third of its own size from the parent's centre.
			// For example, a parent at Left 100 with Width 800 gives 100 + 400 - 133 = 367.
			_window = new Window { Title = title, Content = this, Width = WindowWidth, Height = WindowHeight, Left = _parent.Left + _parent.Width / 2 - WindowWidth / 3, Top = _parent.Top + _parent.Height / 2 - WindowHeight / 3 };
			// Preview handling catches Esc before the focused filter box can handle it.
			_window.PreviewKeyDown += window_OnKeyDown;
            // The caret is placed after any existing filter text so typing continues the filter.
            textFilter.Focus();
            textFilter.CaretIndex = textFilter.Text.Length;
			textFilter.ScrollToEnd();
            _window.ShowDialog();
		}

		private void window_OnKeyDown(object sender, KeyEventArgs e)
		{
			// Close when ESC is pressed.
			if (e.Key == Key.Escape)
				_model.DismissCommand.Execute(null);
		}

		/// <summary>
		/// Unhooks from the model so its later events stop reaching this control.
		/// </summary>
		private void Detach()
		{
			if (_model != null)
			{
				_model.SelectionMade -= OnSelectionMade;

				if (gridWells != null)
				{
					gridWells.SelectionChanged -=
						_model.SelectCommand.OnSelectionChanged;
				}
			}
		}

		public void Close()
		{
			Detach();

			if (_window != null)
			{
				_window.Close();
				_window = null;
			}
		}

		private void GridWells_MouseDoubleClick(
			object sender,
			System.Windows.Input.MouseButtonEventArgs e
		)
		{
			// Only a plain left double-click with a selected row confirms the choice.
			if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
			{
				if (Keyboard.Modifiers == ModifierKeys.None)
				{
					if (_model.Selected != null)
						_model.SelectCommand.Execute(null);
				}
			}
		}

		public void Dispose()
		{
			Detach();
		}
	}
}
