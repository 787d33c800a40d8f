// The form stack: forms are pushed, popped and changed here; the top form is updated and every form drawn, bottom first.
using System;
using System.Collections.Generic;
using kairo.unity.form;
using kairo.unity.ui;

namespace form
{
	public class FormManager : FormManagerBase
	{
		private static FormManager instance_;
		private readonly List<FormBase> forms_ = new List<FormBase>();
		// Update calls so far; the forms pace animations by it.
		public int loopCounter_;
		private int fps_;
		private int frames_;
		private long second_;

		public static FormManager GetInstance()
		{
			if (instance_ == null)
				instance_ = new FormManager();
			return instance_;
		}

		// Puts form on top and initialises it.
		public bool Push(FormBase form)
		{
			forms_.Add(form);
			form.Init();
			return true;
		}

		public bool Pop()
		{
			if (forms_.Count == 0)
				return false;
			return Pop(forms_[forms_.Count - 1]);
		}

		// Takes form off the stack wherever it is; the form left on top resumes.
		public bool Pop(FormBase form)
		{
			int i = forms_.LastIndexOf(form);
			if (i < 0)
				return false;
			forms_.RemoveAt(i);
			form.Finish();
			if (i == forms_.Count && forms_.Count > 0)
				forms_[forms_.Count - 1].Resume();
			return true;
		}

		// Replaces the forms on the stack by form (keepForms: push it over them instead).
		public bool ChangeCurrentForm(FormBase form, bool keepForms)
		{
			if (!keepForms)
				RemoveAllForms();
			return Push(form);
		}

		public bool RemoveAllForms()
		{
			while (forms_.Count > 0) {
				FormBase form = forms_[forms_.Count - 1];
				forms_.RemoveAt(forms_.Count - 1);
				form.Finish();
			}
			return true;
		}

		public FormBase GetTopForm()
		{
			return forms_.Count > 0 ? forms_[forms_.Count - 1] : null;
		}

		// Index 0 is the bottom of the stack.
		public FormBase GetForm(int i)
		{
			return forms_[i];
		}

		public int GetFormsNum()
		{
			return forms_.Count;
		}

		// One frame: counts the loop and updates the top form; false when no form is left.
		public bool Update()
		{
			loopCounter_ = (loopCounter_ + 1) % int.MaxValue;
			FormBase top = GetTopForm();
			if (top is MyFormBase)
				((MyFormBase)top).ShowSoftLabels();
			return top != null && top.Update();
		}

		// Repaints the screen: the previous picture's strings and touch areas go, then every form draws, bottom first.
		public void DrawAllForms()
		{
			Graphics g = Canvas.GetInstance().BeginPaint();
			surface.GameView.GetInstance().ClearTouchComponent();
			Graphics.Drawn.RemoveAll(d => d.screen);
			g.SetOrigin(0, 0);
			g.ClearClip();
			foreach (FormBase form in forms_.ToArray())
				form.Draw(g);
			long second = Environment.TickCount64 / 1000;
			if (second != second_) {
				fps_ = frames_;
				frames_ = 0;
				second_ = second;
			}
			frames_++;
		}

		// Screens drawn in the last whole second.
		public int GetFps()
		{
			return fps_;
		}

		public void Capture(surface.GameView view, string[] tables, OnCaptureCompleted completed, bool captureFlag, bool flag2)
		{
			throw new NotImplementedException();
		}
	}
}
