using System;
using UnityEngine;

/// <summary>
/// Plays a horizontal sprite strip by shifting the material's texture offset one frame width at a
/// time.
/// </summary>
public class AnimSprite : AnimBase {
    private Vector2 startingUV;
    private SpriteBase animatedSprite;
	private float xFrameOffset;
	private int FPS;
	private int numFrames;
	private int currentFrame;
	private bool firstFrame;
	
	public AnimSprite(){
	}

	//returns a new AnimatedSprite
	public static AnimSprite CreateNew(string _animStripTex, Vector4 _startingFrameUVs, int _FPS, int _numFrames, float _spriteWidth, float _spriteHeight, bool _loops, bool _startsVisible, bool _regWithManager) {
		
		//create a new object to add the script to
		GameObject obj = new GameObject();
		
		//add the script to the object
		AnimSprite anim = (AnimSprite)obj.AddComponent(typeof(AnimSprite));
		
		//create a new sprite
		anim.animatedSprite = SpriteLoader.GetSpriteLoader().CreateSprite(_animStripTex, _startingFrameUVs, _spriteWidth, _spriteHeight);
		
		//if this object should start and stay invisible until it is animated to play
		//then set the visible flag to false
		//otherwise set the flag to true
		anim.Visible = _startsVisible;
		
		//add the new anim strip sprite as a child to show on screen
		anim.AddChild(anim.animatedSprite);
		
		//offset the sprite by half the width and height, to center it on the transform position
		//if the sprite is 64 tall, and 64 wide, then you take 32 away from the sprite position to center it
		anim.animatedSprite.transform.localPosition = new Vector3(-_spriteWidth / 2, -_spriteHeight / 2, 0);
		
		//is the animation going to repeat after it plays
		anim.Loops = _loops;
		
		//calculate the UV offset for each new frame on the animation strip
		Material material = anim.animatedSprite.Material;
		
		//store the starting UVs
		anim.startingUV = material.mainTextureOffset;
		
		//get the width of each frame
		anim.xFrameOffset = (_startingFrameUVs.z - _startingFrameUVs.x) / material.mainTexture.width;
		
		//frames per second of the animation
		anim.FPS = _FPS;
		
		//how many frames does the sprite strip have
		anim.numFrames = _numFrames;
		
		//set current frame to zero
		anim.currentFrame = 0;
		
		//store the name of the object
		anim.name = "AnimatedSprite_"+_animStripTex;
		
		//this is the first frame, so no need to advance when animated the first time
		anim.firstFrame = true;
		
		//register with the AnimationManager
		anim.RegWithManager(_regWithManager);
		
		//return the reference
		return anim;
	}
	
	public override float Animate(float _deltaTime) {
		float animDelta = base.Animate(_deltaTime);
		
			if (isPlaying && !isPaused && animDelta > 0) {

            // Once the animation has ended the sprite stays hidden, so a finished non-looping
            // strip is not shown again.
            if (!hasEnded) {
                animatedSprite.Visible = true;
            }

			//if we are already visible then we start the animation
			if(!firstFrame){
				currentTime += animDelta;
			} else {
				firstFrame = false;
			}
			
			bool increment = false;
			
			//check if the next frame is starting
			while (currentTime >= 1.0f/FPS) {
				//take away the time needed to show the frame
				currentTime -= 1.0f/FPS;
				
				//increment on which frame we are
				currentFrame++;
				
				increment = true;
			}
			
			if (increment) {
				
				//check if we are on the last frame
				if (currentFrame >= numFrames) {
				
					//stop animating
					AnimEnds();
					
					//stop the animation from being visible
					if (!loops) {
						animatedSprite.Visible = false;
					}
				} else {
					//calculate the new mainTextureOffset to move along the frames of the animation strip
					Vector2 uvOffset = new Vector2(startingUV.x + xFrameOffset * currentFrame, startingUV.y);
					
					
					//assign the new UV
					Material material = animatedSprite.Material;
					material.mainTextureOffset = uvOffset;
				}
			}
		}
		return animDelta;
	}
	
	//plays the preset random frame
	public void PlayRandomFrame() {
		
		//calculate which frame we should show
		currentFrame = UnityEngine.Random.Range(0, numFrames-1);
		
		//calculate the new mainTextureOffset
		Vector2 uvOffset = new Vector2(startingUV.x + xFrameOffset * currentFrame, startingUV.y);
		
		
		//assign the new UV
		Material material = animatedSprite.Material;
		material.mainTextureOffset = uvOffset;
		
	}
	
	//plays the animation after a delay
	public override void Play(float _delay, bool _recurseToChildren) {
		base.Play(_delay, _recurseToChildren);

	}

	//plays the animation
	public override void Play() {

		base.Play();

	}

	//stops the animation
	public override void Stop() {
		//stop the animation
		base.Stop();
		
		//reset the variable we were using to track the frame the animation was on
		currentFrame = 0;
		
		//calculate the new mainTextureOffset
		Vector2 uvOffset = new Vector2(startingUV.x + xFrameOffset * currentFrame, startingUV.y);
		
		//jump back to the first frame
		Material material = animatedSprite.Material;
		material.mainTextureOffset = uvOffset;
	}
	
	//pauses the animation
	public override void Pause() {
		//stop the animation
		base.Pause();		
	}
}
