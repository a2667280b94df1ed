using UnityEngine;

/// <summary>
/// Tracks horizontal swipes while Fire1 is held and prints their direction.
/// </summary>
public class MultiRole : MonoBehaviour {
	
	private  Vector4 Previous;
	private  Vector4 Current;
	
	private  Vector4 Mag;
	
	// Use this for initialization
	void Start () {
		// Mouse input is also turned into touches, so swipes can be tested without a touch screen.
		TouchHandler.stimulateMouseTouches = true;
		
		TouchHandler.SharedHandler().onTouchesBegin += Begin4 ;
		TouchHandler.SharedHandler().onTouchesEnded += Ended4 ;
		TouchHandler.SharedHandler().onTouchesCancelled += Cancelled4;
		
		TouchHandler.SharedHandler().onTouchesMoved += Moved4 ;
		TouchHandler.SharedHandler().onTouchesStationary += Stationary4 ;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void Begin4(int fid, Vector2 pos){
		
		// Mag is the drag summed since the last begin, end, cancel or pause; any of these resets
		// it, so only one steady movement counts. A touch's drag is measured from where it began.
		Mag = Vector2.zero;
		Previous = pos;
		
	}
	
	void Ended4(int fid, Vector2 pos){
		
		Mag = Vector2.zero;
		
	}
	
	void Cancelled4(int fid, Vector2 pos){
		
		Mag = Vector2.zero;
		
	}
	
	
	
	
	
	void Moved4(int fid, Vector2 pos){
		if(Input.GetButton("Fire1"))
		{
			Current = pos;
			
			if(Current.x > Previous.x)
			{
				// The 30 limit is on the summed drag before this move, so the first move over the
				// limit does not report.
				if( Mag.x > 30.0f)
				{
					print ("right");
					
					
				}
			}
			
			if(Current.x < Previous.x)
			{
				if(  Mag.x < -30.0f)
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
			
			Mag=Mag +(Current - Previous);
			
			Previous = Current;
			
		}
		
		
	}
	
	
	void Stationary4(int fid, Vector2 pos){
		
		Mag = Vector2.zero;
		
	}
	
	
	
	/// <summary>
	/// Handlers are removed so the shared handler does not call into a destroyed object.
	/// </summary>
	void OnDestroy(){
		
		TouchHandler.SharedHandler().onTouchesBegin -= Begin4 ;
		TouchHandler.SharedHandler().onTouchesEnded -= Ended4 ;
		TouchHandler.SharedHandler().onTouchesCancelled -= Cancelled4;
		
		TouchHandler.SharedHandler().onTouchesMoved -= Moved4 ;
		TouchHandler.SharedHandler().onTouchesStationary -= Stationary4 ;
		
	}
}
