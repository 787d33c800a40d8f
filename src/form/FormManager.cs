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

		// Writes one picture a table ("width:height,name") into the folder beside the app's data that
		// SNSShareUtil reads; no renderer here, so each is a blank (white) bitmap of that size.
		public void Capture(surface.GameView view, string[] tables, OnCaptureCompleted completed, bool captureFlag, bool flag2)
		{
			string dir = UnityEngine.Application.persistentDataPath;
			if (dir.IndexOf("/Android") >= 0) {
				dir = dir.Substring(0, dir.IndexOf("/Android"));
			}
			dir += "/welmelia/";
			System.IO.Directory.CreateDirectory(dir);
			string[] files = new string[tables.Length];
			for (int i = 0; i < tables.Length; i++) {
				string[] t = tables[i].Split(',');
				string[] size = t[0].Split(':');
				files[i] = t[1] + ".bmp";
				System.IO.File.WriteAllBytes(dir + files[i], BlankBitmap(int.Parse(size[0]), int.Parse(size[1])));
			}
			completed(files);
		}

		// A white 24-bit BMP: 54-byte header, rows padded to 4 bytes.
		private static byte[] BlankBitmap(int w, int h)
		{
			int row = (w * 3 + 3) & ~3;
			byte[] b = new byte[54 + row * h];
			Array.Fill(b, (byte)0xFF, 54, row * h);
			b[0] = (byte)'B';
			b[1] = (byte)'M';
			BitConverter.GetBytes(b.Length).CopyTo(b, 2);
			BitConverter.GetBytes(54).CopyTo(b, 10);
			BitConverter.GetBytes(40).CopyTo(b, 14);
			BitConverter.GetBytes(w).CopyTo(b, 18);
			BitConverter.GetBytes(h).CopyTo(b, 22);
			BitConverter.GetBytes((short)1).CopyTo(b, 26);
			BitConverter.GetBytes((short)24).CopyTo(b, 28);
			BitConverter.GetBytes(row * h).CopyTo(b, 34);
			return b;
		}
	}
}
