using UnityEngine;

/// <summary>
/// Tracks horizontal swipes while Fire1 is held and prints their direction.
/// </summary>
public class MultiRole : MonoBehaviour {
	
	private  Vector4 Previous;
	private  Vector4 Current;
	
	private  Vector4 Drag;
	
	// Use this for initialization
	void Start () {
		// Mouse input is also turned into touches, so swipes can be tested without a touch screen.
		TouchHandler.stimulateMouseTouches = true;
		
		TouchHandler.SharedHandler().onTouchesBegin += TouchBegan ;
		TouchHandler.SharedHandler().onTouchesEnded += TouchEnded ;
		TouchHandler.SharedHandler().onTouchesCancelled += TouchCancelled;
		
		TouchHandler.SharedHandler().onTouchesMoved += TouchMoved ;
		TouchHandler.SharedHandler().onTouchesStationary += TouchStationary ;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void TouchBegan(int fingerId, Vector2 pos){
		
		// Drag is the movement summed since the last begin, end, cancel or pause; any of these
		// resets it, so only one steady movement counts. A touch's drag is measured from where it
		// began.
		Drag = Vector2.zero;
		Previous = pos;
		
	}
	
	void TouchEnded(int fingerId, Vector2 pos){
		
		Drag = Vector2.zero;
		
	}
	
	void TouchCancelled(int fingerId, Vector2 pos){
		
		Drag = Vector2.zero;
		
	}
	
	
	
	
	
	void TouchMoved(int fingerId, Vector2 pos){
		if(Input.GetButton("Fire1"))
		{
			Current = pos;
			
			if(Current.x > Previous.x)
			{
				// The 30 limit is on the summed drag before this move, so the first move over the
				// limit does not report.
				if( Drag.x > 30.0f)
				{
					print ("right");
					
					
				}
			}
			
			if(Current.x < Previous.x)
			{
				if(  Drag.x < -30.0f)
				{
					print ("left");
					
				}
			}
			
			
			if(Current.y > Previous.y)
			{
				
			}
			if(Current.y < Previous.y)
			{
				
			}
			
			Drag=Drag +(Current - Previous);
			
			Previous = Current;
			
		}
		
		
	}
	
	
	void TouchStationary(int fingerId, Vector2 pos){
		
		Drag = Vector2.zero;
		
	}
	
	
	
	/// <summary>
	/// Handlers are removed so the shared handler does not call into a destroyed object.
	/// </summary>
	void OnDestroy(){
		
		TouchHandler.SharedHandler().onTouchesBegin -= TouchBegan ;
		TouchHandler.SharedHandler().onTouchesEnded -= TouchEnded ;
		TouchHandler.SharedHandler().onTouchesCancelled -= TouchCancelled;
		
		TouchHandler.SharedHandler().onTouchesMoved -= TouchMoved ;
		TouchHandler.SharedHandler().onTouchesStationary -= TouchStationary ;
		
	}
}
