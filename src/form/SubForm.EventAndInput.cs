/*
 * Plays the event banner animation and
 * turns polled key states into press and release events. UpdateKey compares this call's 32 key
 * bits with oldKey_ from the previous call and calls ProcessEvent once per changed bit: type 3 for
 * a press, type 2 for a release. ProcessEvent writes the static key fields on GameForm and can
 * trigger SubKeyEvent. DrawEvent advances static animation counters on GameForm on every call, so
 * its timing depends on being called once per frame.
 */
using kairo.unity.util;
using kairo.unity.ui;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>イベント発生時の演出を行う処理をまとめました</summary>
		public void DrawEvent( Graphics g , int x , int y , int TGraph ){
			apdat_.frmGame_.DrawImage( g , GameForm.imgEvent , x , y , 0 , 0 , 200 , 80 );
			// Clipping to the 200×80 banner hides parts while they slide in; the full screen clip
			// is restored at the end.
			g.SetClip( x , y , 200 , 80 );
			
			if( TGraph == 0 ){
				// This is a bounce: the power grows by 3 each frame from -40, so Y runs 0, -40,
				// -77, -111… down to about -287 and back, then relaunches. Dividing by 10 gives
				// roughly 28 pixels of lift.
				GameForm.EventJumpY = GameForm.EventJumpY + GameForm.EventJumpPower;
				GameForm.EventJumpPower = GameForm.EventJumpPower + 3;
				if( GameForm.EventJumpY >= 0 ){
					GameForm.EventJumpPower = -40;
					GameForm.EventJumpY = 0;
				}
				apdat_.frmGame_.DrawImage( g , GameForm.imgEvent , x + 60 , y - 62 + 142 - 35 + GameForm.EventJumpY / 10 , 153 , 126 , 44 , 35 );
				
				for( int i = 0 ; i < 4 ; i++ ){
					int DownY = 0;
					// A piece's drop comes from TEv[0] at index counter*30/100, so counter 10
					// gives index 3. Past the table's end it holds the last entry, and a negative
					// counter uses entry 0.
					if( GameForm.EventGraphAnime[i] >= 0 ){
						if( apdat_.frmGame_.TEv[0].Length > GameForm.EventGraphAnime[i] * 30 / 100 ){
							DownY = apdat_.frmGame_.TEv[0][GameForm.EventGraphAnime[i] * 30 / 100 ];
						}else{
							DownY = apdat_.frmGame_.TEv[0][apdat_.frmGame_.TEv[0].Length - 1];
						}
					}else{
						DownY = apdat_.frmGame_.TEv[0][0];
					}
					
					if( i == 0 ){
						// The top moves down by DownY while the height shrinks by DownY, so the
						// bottom stays at y+80.
						apdat_.frmGame_.DrawImage( g , GameForm.imgEvent , x + 0 , y - 62 + 142 - 45 + DownY , 0 , 80 , 35 , 45 - DownY );
					}
					if( i == 1 ){
						apdat_.frmGame_.DrawImage( g , GameForm.imgEvent , x + 35 , y - 62 + 142 - 45 + DownY , 35 , 80 , 62 , 45 - DownY );
					}
					if( i == 2 ){
						apdat_.frmGame_.DrawImage( g , GameForm.imgEvent , x + 35 + 62 , y - 62 + 142 - 45 + DownY , 97 , 80 , 64 , 45 - DownY );
					}	
					if( i == 3 ){
						apdat_.frmGame_.DrawImage( g , GameForm.imgEvent , x + 35 + 62 + 64 , y - 62 + 142 - 45 + DownY , 161 , 80 , 39 , 45 - DownY );
					}
					// Counters increase even while negative, so a negative start delays that
					// piece.
					GameForm.EventGraphAnime[i] = GameForm.EventGraphAnime[i] + 1;
				}
			}else if( TGraph == 1 ){
				for( int i = 0 ; i < 4 ; i++ ){
					int DownY = 0;
					if( GameForm.EventGraphAnime[i] >= 0 ){
						if( apdat_.frmGame_.TEv[0].Length > GameForm.EventGraphAnime[i] * 30 / 100 ){
							DownY = apdat_.frmGame_.TEv[0][GameForm.EventGraphAnime[i] * 30 / 100 ];
						}else{
							DownY = apdat_.frmGame_.TEv[0][apdat_.frmGame_.TEv[0].Length - 1];
						}
					}else{
						DownY = apdat_.frmGame_.TEv[0][0];
					}
					
					if( i == 0 ){
						apdat_.frmGame_.DrawImage( g , GameForm.imgEvent , x + 0  , 134 + y - 62 + 12 - 45 + DownY , 0 , 80 , 47 , 45-DownY);
						// Four 3×5 sprites cycle through a 30-pixel range with phases 0, 15, 7 and
						// 22. In this mode EventJumpY serves as a frame counter.
						apdat_.frmGame_.DrawImage( g , GameForm.imgEvent , x + 22 , 134 + y - 62 + 12 - 45 + DownY + 27 + GameForm.EventJumpY % 30 , 197 , 80 , 3 , 5);
						apdat_.frmGame_.DrawImage( g , GameForm.imgEvent , x + 22 , 134 + y - 62 + 12 - 45 + DownY + 27 + (GameForm.EventJumpY + 15) % 30 , 197 , 80 , 3 , 5);
						apdat_.frmGame_.DrawImage( g , GameForm.imgEvent , x + 16 , 134 + y - 62 + 12 - 45 + DownY + 29 + (GameForm.EventJumpY + 7) % 30 , 197 , 80 , 3 , 5);
						apdat_.frmGame_.DrawImage( g , GameForm.imgEvent , x + 16 , 134 + y - 62 + 12 - 45 + DownY + 29 + (GameForm.EventJumpY + 22) % 30 , 197 , 80 , 3 , 5);
					}
					if( i == 1 ){
						apdat_.frmGame_.DrawImage( g , GameForm.imgEvent , x + 47 , 134 + y - 62 + 12 - 45 + DownY , 47 , 80 , 50 , 45-DownY);
					}
					if( i == 2 ){
						apdat_.frmGame_.DrawImage( g , GameForm.imgEvent , x + 47 + 50 , 134 + y - 62 + 12 - 45 + DownY , 97 , 80 , 53 , 45-DownY);
					}	
					if( i == 3 ){
						apdat_.frmGame_.DrawImage( g , GameForm.imgEvent , x + 47 + 50 + 53 , 134 + y - 62 + 12 - 45 + DownY , 150 , 80 , 47 , 45-DownY);
					}
					GameForm.EventGraphAnime[i] = GameForm.EventGraphAnime[i] + 1;
				}
				GameForm.EventJumpY = GameForm.EventJumpY + 1;
			}else if( TGraph == 2 ){
				// This mode draws at fixed screen coordinates regardless of x and y, and the clip
				// still applies.
				if( GameForm.EventHyouzyou == 1 ){
					apdat_.frmGame_.DrawImage( g , GameForm.imgEvent , 48 , 115 , 0 , 80 , 200 , 16 );
				}else if( GameForm.EventHyouzyou == 2 ){
					apdat_.frmGame_.DrawImage( g , GameForm.imgEvent , 48 , 113 , 0 , 96 , 200 , 18 );
				}
			}
			g.SetClip( 0 , 0 , 240 , 240 );
		}
		
		/// <summary>キー入力を更新する</summary>
		public void UpdateKey(){
			//スキップフラグがON？
			if( skipUpdateKey_ ){
				//OFFにして終了
				skipUpdateKey_ = false;
				// Clearing the previous state makes every held key count as newly pressed on the
				// next call.
				oldKey_ = 0;
				return;
			}
		
			Canvas instance = Canvas.GetInstance();
			
			//新しいキーの取得
			int newKey = 0;
			for( int i = 0 ; i < 32 ; i ++ ){
				bool isPushNow = instance.CheckKeyState( 1<<i );
				if( isPushNow ){
					newKey |= ( 1 << ( i & 0x1F ) );
				}
			}
			//イベントの登録
			for( int i = 0 ; i < 32 ; i ++ ){
				//イベントの種類
				int type = -1;
				//イベントのパラメータ
				int param = -1;
			
				// Only bits that changed since the last call produce events; a key held down
				// produces none.
				if( ( newKey & ( 1<<i ) ) != ( oldKey_ & ( 1<<i ) ) ){
					//押した
					if( ( newKey & ( 1<<i ) ) != 0 ){
						type = 3;
						param = 1 << i;
					}else{
						type = 2;
						param = 1 << i;
					}
				}
				
				if( type != -1 )
					ProcessEvent( type , param );
			}
			
			// Stored so the next call can compare against this state.
			oldKey_ = newKey;
		}

		/// <summary>キーイベントを処理する</summary>
		public void ProcessEvent( int type , int param ){
		
			// Every event, releases included, clears the markers first.
			surface.GameView.ClearMarker();

		
			// UpdateKey only sends types 2 and 3.
			if (type == 1){GameForm.KeyPress = 0;}
			if (type == 2) {
				GameForm.KeyPress = 0;
				if (param == 2){GameForm.KeyDown[1] = 0;}
				if (param == 8){GameForm.KeyDown[3] = 0;}
				if (param == 16){GameForm.KeyDown[4] = 0;}
				if (param == 512){GameForm.ScratchpadKeyDown = 0;}
				// The confirm action fires on release only when KeyNext107 and PanelMode are both
				// 0. Resetting KeyNext107 afterwards makes a suppression last for a single
				// release. Exceptions from SubKeyEvent are logged, so key handling continues.
				if (param == 1048576 || param == 32) {
					if (GameForm.KeyNext107 == 0 && GameForm.PanelMode == 0) {
						GameForm.KeyFlag = 107;try{SubKeyEvent();}catch( System.Exception e ){Log.Info( e ) ;}
					}
					GameForm.KeyNext107 = 0;
				}
			}
			if (type == 3) {
				// A press resets the key state, then the checks below set KeyFlag for a matching
				// param. For example, param 32 gives 7, but only outside debug mode.
				GameForm.KeyFlag = 0;
				GameForm.KeyTime = 0;
				GameForm.KeyPress = 1;
				GameForm.KeyRunOK = 0;
				if (param == 131072){GameForm.KeyFlag = 1;}
				if (param == 262144){GameForm.KeyFlag = 2;}
				if (param == 524288){GameForm.KeyFlag = 3;}
				if (param == 65536){GameForm.KeyFlag = 4;}
				// These bits map to the same flags only while DebugMode[0] is 0.
				if (GameForm.DebugMode[0] == 0) {
					if (param == 4){GameForm.KeyFlag = 1;}
					if (param == 64){GameForm.KeyFlag = 2;}
					if (param == 256){GameForm.KeyFlag = 3;}
					if (param == 16){GameForm.KeyFlag = 4;}
					if (param == 32){GameForm.KeyFlag = 7;}
				}
				if (param == 2097152){GameForm.KeyFlag = 5;}
				if (param == 4194304){GameForm.KeyFlag = 6;}
				if (param == 1048576){GameForm.KeyFlag = 7;}
				if (param == 2){GameForm.KeyDown[1] = 1;}
				if (param == 8){GameForm.KeyDown[3] = 1;}
			}
		}
	}
}
