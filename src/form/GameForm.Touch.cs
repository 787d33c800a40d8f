/*
 * Manages the game form's lifecycle, touch input, zoom scale and text-entry panel. Finish releases
 * the offscreen graphics and image, then resets orientation. Touch events are routed by component
 * id, with camera touches sent to their own handler. The scale is a percentage clamped to a
 * resolution-dependent range, and it sets the game width and height in view units. A text panel
 * edits the company name, a game title or a hardware name, and checks the entry against a ban-word
 * list before storing it.
 */
using System;

using kairo.unity.surface;

namespace form
{
  public partial class GameForm : MyFormBase 
  {
    public override bool Resume() 
	{
		base.Resume();
		
        return true;
	}
    
    public override bool Finish()
    {
		base.Finish();

  		// Each field is nulled after disposal, so a repeated Finish skips it.
  		if (apdat_.graOffScreen_ != null)
  		{
			apdat_.graOffScreen_.Dispose(false);
	        apdat_.graOffScreen_ = null;
  		}
        
  		if (apdat_.imgOffScreen_ != null)
  		{
			apdat_.imgOffScreen_.Dispose();
	        apdat_.imgOffScreen_ = null;
  		}
        
        app_.ResetOrientation();
        return true;
    }
    
    public void ChangeState(int state)
  	{
		frame_ = 0;
  		dialog_ = null;
  		state_ = state;
  		
  		isBuildTrack_ = false;
  	}
  	
  	public void SetStateSoftLabel(int state)
	{
		// An entry holds left and right indices into the shared label table, and a null entry
		// leaves the labels unchanged.
		int[] a = softLabels_[state];
		if (a != null)
		{
			int left = a[0];
			int right = a[1];
			SetSoftLabel(main.AppData.softLabels_[left],main.AppData.softLabels_[right],null,null);
		}
	}

	/* タッチイベントに応答するメソッドです。 */
	public override bool OnTouchEvent(TouchEvent e)
	{
        int type = e.type;
		int v = e.component.value;
       
		switch (e.component.id)
		{
		case TouchEvent.COMP_CAMERA:
			OnTouchCamera(type,v,e);
			// Camera touches return false, and every other component id returns true.
			return false;
		}
		
		return true;
	}
    
	public void OnTouchCamera(int type, int v, TouchEvent e)
  	{
  	}
  	
	int[] GetScaleRange()
	{
		// The same array is filled on every call, so callers must read both values before calling
		// again.
		getScaleRange_tmp[0] = GetScaleMin();
		getScaleRange_tmp[1] = GetScaleMax();
		return getScaleRange_tmp;
	}
  	
  	int GetScaleMin()
	{
		// A view width of 320 gives a minimum scale of 75, while 240 or less gives 60.
		if (view_.GetGameWidth() > 240) 
			//半端な解像度の場合
			return 75;
		return 60;
	}
    
	int GetScaleMax()
	{
		return 200;
	}
	
	/* 実際はScaleを誤差分考慮してセットする */
	void SetScale(int scale)
	{
		int[] a = GetScaleRange();
		// With a range of 60 to 200, a request of 250 becomes 200. If the clamped value equals the
		// current scale, the offscreen is not rebuilt.
		scale = main.AppData.Clamp(scale, a[0], a[1]);
		
		if (scale == scale_)
			return;
		
		int pgw = GetGameWidth();
		int pgh = GetGameHeight();
		scale_ = scale;
		
		ResetOffscreen();
	}

    public int GetGameWidth()
    {
    	// A view width of 240 gives 120 game units at scale 200, and 400 at scale 60.
    	GameWidth = view_.GetGameWidth() * 100 / scale_; 
    	return GameWidth;
    }
    
    public int GetGameHeight()
    {
    	// VIEW_Y is taken off the view height before scaling.
    	GameHeight = (view_.GetGameHeight()-VIEW_Y) * 100 / scale_;
        return GameHeight;
    }
    
    public void SetPanel()
    {
	    string description = string.Empty;
	    string initText =  string.Empty;
	    int maxLines = 14;
	    
	    switch(PanelMode) 
	    {
	    	// 会社名
	    	case 1:
		    description = LT("会社名");
		    initText = KaishaName;
		    break;
		    
		    // ゲームタイトル
		    case 2:
		    description = LT("ゲームタイトル");
		    initText = GameTitle[GameIndex];
		    maxLines = 20;
		    break;
		    
	    	// ゲーム機
	    	case 3:
		    description = LT("ゲーム機");
		    initText = HardName[HardIndex];
	    	break;
	    }
	    
	    panel.MainPanel panel = new panel.MainPanel(description, initText, maxLines);
    	panel.Show(kairo.unity.ui.Canvas.GetInstance(), (string result) => 
    	{
    		if (result != null)
     		{
     			data.StreamingData streamData = data.StreamingData.GetInstance();
     			
    			// This checks panel.result_, not the callback's result argument.
    			if (streamData.CheckIfHaveBanWord(panel.result_))
    			{
					ModeFormZenkai = -1;
					PanelMode = 0;
    				kairo.unity.ui.Dialog dialog = new kairo.unity.ui.Dialog(0, "重试");
		    		dialog.SetText("不可使用禁用词，请重试");
		    		dialog.Show();
    			}
	    		else
    			{
		    	switch(PanelMode)
		    	{
			    	// 会社名
			    	case 1:
				    	KaishaName = panel.result_;
		    			
						// Confirming a company name switches to the game form and starts a new
						// game. If NewGame returns false, the ban-word message is pushed, and an
						// exception is only logged.
						RefreshEvent[1] = 10;
						MainMode = 0;
						ModeForm = 0;
						if(imgFloorMain != null) {
							imgFloorMain = null;
						}
						if(imgFloorParts != null) {
							imgFloorParts = null;
						}

						formMan_.ChangeCurrentForm(apdat_.frmGame_, false);

						try
						{
							if (apdat_.NewGame(0, KaishaName))
							{
							}
							else
							{
								Push("不可使用禁用词，请重试");
							}
						}
						catch (Exception e)
						{
							kairo.unity.util.Log.Info(e);
						}
				    break;
				    
				    // ゲームタイトル
				    case 2:
				    	GameTitle[GameIndex] = panel.result_;
				    break;
				    
			    	// ゲーム機
			    	case 3:
				    	HardName[HardIndex] = panel.result_;
			    	break;
		    	}
    		}
    		}
    		else
    		{
    			ModeFormZenkai = -1;
    			PanelMode = 0;
    		}
			// PanelMode is cleared on every path before the soft keys are refreshed.
			PanelMode = 0;
			SoftKeyChange();
    	});
    }
  }
}
