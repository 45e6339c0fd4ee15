/*
 * Interpolates the color or only the alpha of renderers below this node from a start value to an
 * end value over changeTime seconds of play time. Time spent in the delay does not count. Each
 * frame Animate adds the time left after the delay, computes the blend fraction and writes it into
 * the material colors of all descendants. Once the fraction reaches one it ends the animation.
 * Stop resets the progress, so a looping instance starts again from the start color.
 */
using UnityEngine;

public class AnimColor : AnimBase {
	
	#region Vars
  /// <summary>
  /// When true, only the alpha channel is written and each material keeps its existing RGB.
  /// </summary>
  bool alphaBlend;
  Color startColor;
  Color endColor;
	float changeTime;  
  /// <summary>
  /// Play time accumulated since creation or the last Stop.
  /// </summary>
  private float totalTime;
	#endregion
	
	public static AnimColor CreateNew(Color _startColor, 
	                                  Color _endColor, 
	                                  float _changeTime, 
	                                  bool _loops, 
	                                  bool _startsVisible, 
	                                  bool _regWithManager) {
		GameObject newGameObject = new GameObject();
    AnimColor newAnimColor = (AnimColor)newGameObject.AddComponent(typeof(AnimColor));
    newAnimColor.Loops = _loops;
    newAnimColor.totalTime = 0;
    newAnimColor.changeTime = _changeTime;
    newAnimColor.startColor = _startColor;
    newAnimColor.endColor = _endColor;
    newAnimColor.Visible = _startsVisible;
    newAnimColor.name = "AnimatedColor";
    newAnimColor.hasEnded = false;
    newAnimColor.alphaBlend = false;
    newAnimColor.RegWithManager(_regWithManager);
    return newAnimColor;
	}

	public static AnimColor CreateNew(float _startAlpha, 
	                                  float _endAlpha, 
	                                  float _changeTime, 
	                                  bool _loops, 
	                                  bool _startsVisible, 
	                                  bool _regWithManager) {
		GameObject newGameObject = new GameObject();
    AnimColor newAnimColor = (AnimColor)newGameObject.AddComponent(typeof(AnimColor));
    newAnimColor.Loops = _loops;
    newAnimColor.totalTime = 0;
    newAnimColor.changeTime = _changeTime;
    // The white RGB is never applied because this factory sets alphaBlend, so only the alpha
    // values matter.
    newAnimColor.startColor = new Color(1, 1, 1, _startAlpha);
    newAnimColor.endColor = new Color(1, 1, 1, _endAlpha);
    newAnimColor.Visible = _startsVisible;
    newAnimColor.name = "AnimatedAlpha";
    newAnimColor.hasEnded = false;
    newAnimColor.alphaBlend = true;
    newAnimColor.RegWithManager(_regWithManager);
    return newAnimColor;    
	}

	public override float Animate(float _deltaTime) {
    float localTime = base.Animate(_deltaTime);
    // Frames that are still inside the delay have a localTime of 0, so they leave both visibility
    // and color unchanged.
    if(isPlaying && !isPaused && localTime > 0) {
      Visible = true;
      totalTime += localTime;
      // Example: with changeTime 2 and totalTime 0.5, lerp is 0.25, so a fade of alpha from 0 to 1
      // gives 0.25. Mathf.Lerp clamps to the range 0 to 1, so overshooting yields exactly the end
      // color.
      float lerp = (totalTime)/changeTime;
      float red = Mathf.Lerp(startColor.r, endColor.r, lerp);
      // The values are passed by position as r, g, b, so the variable named blue carries the green
      // channel and the one named green carries the blue channel.
      float blue = Mathf.Lerp(startColor.g, endColor.g, lerp);
      float green = Mathf.Lerp(startColor.b, endColor.b, lerp);
      float alpha = Mathf.Lerp(startColor.a, endColor.a, lerp);
      ApplyColor(this, red, blue, green, alpha);        
		  if(lerp >= 1){
        AnimEnds();
      }
    }
    return localTime;
	}
	
	/// <summary>
	/// Walks all descendants depth first and colors each one that has a renderer. The object passed
	/// in is not recolored itself.
	/// </summary>
	private void ApplyColor(DDGameObject _obj,
	                        float _r, 
	                        float _g, 
	                        float _b, 
	                        float _a) {
    foreach (DDGameObject child in _obj.GetChildren) {
      if(child.renderer != null) {
        if(alphaBlend) {
          Color oldColor = child.Material.color;
          child.Material.color = new Color(oldColor.r, oldColor.g, oldColor.b, _a);
        }else{
          child.Material.color = new Color(_r, _g, _b, _a);
        }
      }
      ApplyColor(child, _r, _g, _b, _a);
    }
	}
	
	public override void Play(float _delay, bool _recurseToChildren) {
    base.Play(_delay, _recurseToChildren);
	}
	
	public override void Play() {
    base.Play();
	}
	
	public override void Stop() {
    base.Stop();
    // Resetting here lets the Stop and Play restart done by looping in AnimEnds begin again from
    // the start color.
    totalTime = 0;
	}
	
	public override void Pause() {
    base.Pause();
	}
}
