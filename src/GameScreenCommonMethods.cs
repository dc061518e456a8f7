/*
 * Builds the fixed frame of a game screen inside a given panel by stacking images through
 * CommonMethods. The frame has four edge bars forming a border, photo and score slots at the top,
 * bottom left, and left and right sides, and an ad bar under the bottom edge. Most pieces are
 * preceded by a getRectGlow call that lays a fading halo of layered images slightly larger than
 * the piece. CreateBaseCommonGameScreenPanel must store the panel and CommonMethods in fields
 * before any glow is drawn, because getRectGlow reads both from there.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameScreenCommonMethods
{
	/// <summary>
	/// Shared with getRectGlow; holds the panel last passed to CreateBaseCommonGameScreenPanel.
	/// </summary>
	private GameObject panelObject;
	private CommonMethods commonMethods;

	public GameScreenCommonMethods ()
	{
	}
	
	/// <summary>
	/// Children are added in call order, and in Unity UI later siblings draw on top. Each glow is
	/// therefore created before the image it surrounds, and the orange patches added near the end
	/// sit above the bars. Returns the same panel it was given.
	/// </summary>
	public GameObject CreateBaseCommonGameScreenPanel(GameObject panelObject, CommonMethods commonMethods)
	{
		this.panelObject = panelObject;
		this.commonMethods = commonMethods;
		// Each glow is a few units larger than its bar: 825 by 15 here, around an 820 by 10 bar
		// centred on the same point (0, 226).
		getRectGlow ("orange_patch", 0, 226, 825, 15, 4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Horiz_Bar", 0, 226, 820, 10);
		getRectGlow ("orange_patch", 0, -194, 825, 15, 4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Horiz_Bar", 0, -194, 820, 10);
		getRectGlow ("orange_patch", -401, 0, 15, 475, 4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Vert_Bar", -401, 0, 10, 470);
		getRectGlow ("orange_patch", 401, 0, 15, 475, 4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Vert_Bar", 401, 0, 10, 470);
		// Top-centre slot: a photo base at (0, 206) with computer_player inside it, a score box to
		// its right at x 65 and a smaller square box to its left at x -51.
		getRectGlow ("orange_patch", 0, 206, 75, 105, 4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Photo_Base", 0, 206, 70, 100);
		getRectGlow ("orange_patch", 65, 204, 75, 40, 4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Base", 65, 204, 70, 35);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", 64, 205, 70, 35);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", 0, 206, 68, 98);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Photo_Front", 0, 191, 62, 62);
		commonMethods.CreateImageAtLoc (panelObject.transform, "computer_player", 0, 191, 55, 55);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Front", 65, 206, 62, 32);
		getRectGlow ("orange_patch", -51, 206, 40, 40, 4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Base", -51, 206, 35, 35);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", -50, 207, 35, 35);
		// Bottom-left slot around x -355 with guest_face as the picture, a score box above it at y
		// -109 and a square box to its right at x -303.
		getRectGlow ("orange_patch", -355, -176, 75, 105, 4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Photo_Base", -355, -176, 70, 100);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Photo_Front", -355, -161, 62, 62);
		commonMethods.CreateImageAtLoc (panelObject.transform, "guest_face", -355, -160, 55, 55);
		getRectGlow ("orange_patch", -355, -109, 75, 40, 4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Base", -355, -109, 70, 35);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", -355, -112, 69, 34);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Front", -355, -111, 62, 32);
		getRectGlow ("orange_patch", -303, -173, 40, 40, 4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Base", -303, -173, 35, 35);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", -304, -174, 35, 35);
		// Right-side slot: its photo base is 100 wide by 70 high, the reverse of the other photo
		// bases, and its score boxes are stacked above at y 99 and 133. The block from the next
		// glow mirrors it on the left at negative x.
		getRectGlow ("orange_patch", 377, 46, 105, 75, 4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Photo_Base", 380, 46, 100, 70);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Photo_Front", 365, 46, 62, 62);
		commonMethods.CreateImageAtLoc (panelObject.transform, "computer_player", 365, 46, 55, 55);
		getRectGlow ("orange_patch", 365, 99, 75, 40, 4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Base", 365, 99, 70, 35);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", 366, 96, 69, 34);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Front", 365, 96, 62, 32);
		getRectGlow ("orange_patch", 379, 133, 40, 40, 4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Base", 379, 133, 35, 35);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", 380, 132, 35, 35);
		getRectGlow ("orange_patch", -377, 46, 105, 75, 4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Photo_Base", -380, 46, 100, 70);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Photo_Front", -365, 46, 62, 62);
		commonMethods.CreateImageAtLoc (panelObject.transform, "computer_player", -365, 46, 55, 55);
		getRectGlow ("orange_patch", -365, 99, 75, 40, 4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Base", -365, 99, 70, 35);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", -366, 96, 69, 34);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Front", -365, 96, 62, 32);
		getRectGlow ("orange_patch", -379, 133, 40, 40, 4);
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_Score_Base", -379, 133, 35, 35);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", -380, 132, 35, 35);
		// Second pass of orange patches over the four border bars, each shifted one unit outward
		// from the bar it covers.
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", 0, 227, 820, 10);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", 0, -195, 820, 10);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", -402, 0, 10, 470);
		commonMethods.CreateImageAtLoc (panelObject.transform, "orange_patch", 402, 0, 10, 470);
		// The ad bar sits 16 units below the bottom border, at y -210, and spans the same 820
		// width.
		commonMethods.CreateImageAtLoc (panelObject.transform, "GS_AdBar", 0, -210, 820, 34);
		return panelObject;
	}

	/// <summary>
	/// Draws twelve concentric copies of shadowImage. The outermost, width + 11*thickness wide, is
	/// placed at (x, y) under panelObject, and the other eleven are its children at (0, 0), each
	/// one thickness smaller. The last argument rises from 0.0025 to 0.1 toward the inside. With
	/// width 825, height 15 and thickness 4, the layers run from 869 by 59 down to 825 by 15.
	/// Returns the outer layer.
	/// </summary>
	private GameObject getRectGlow(string shadowImage, int x, int y, int width, int height, int thickness) {
		GameObject panel = commonMethods.CreateImageAtLocWithTransparency(panelObject.transform, shadowImage, x, y, width + 11 * thickness, height + 11 * thickness, 0.0025f);
		commonMethods.CreateImageAtLocWithTransparency(panel.transform, shadowImage, 0, 0, width + 10 * thickness, height + 10 * thickness, 0.004f);
		commonMethods.CreateImageAtLocWithTransparency(panel.transform, shadowImage, 0, 0, width + 9 * thickness, height + 9 * thickness, 0.0055f);
		commonMethods.CreateImageAtLocWithTransparency(panel.transform, shadowImage, 0, 0, width + 8 * thickness, height + 8 * thickness, 0.007f);
		commonMethods.CreateImageAtLocWithTransparency(panel.transform, shadowImage, 0, 0, width + 7 * thickness, height + 7 * thickness, 0.0085f);
		commonMethods.CreateImageAtLocWithTransparency(panel.transform, shadowImage, 0, 0, width + 6 * thickness, height + 6 * thickness, 0.01f);
		commonMethods.CreateImageAtLocWithTransparency(panel.transform, shadowImage, 0, 0, width + 5 * thickness, height + 5 * thickness, 0.025f);
		commonMethods.CreateImageAtLocWithTransparency(panel.transform, shadowImage, 0, 0, width + 4 * thickness, height + 4 * thickness, 0.04f);
		commonMethods.CreateImageAtLocWithTransparency(panel.transform, shadowImage, 0, 0, width + 3 * thickness, height + 3 * thickness, 0.055f);
		commonMethods.CreateImageAtLocWithTransparency(panel.transform, shadowImage, 0, 0, width + 2 * thickness, height + 2 * thickness, 0.07f);
		commonMethods.CreateImageAtLocWithTransparency(panel.transform, shadowImage, 0, 0, width + 1 * thickness, height + 1 * thickness, 0.085f);
		commonMethods.CreateImageAtLocWithTransparency(panel.transform, shadowImage, 0, 0, width + 0 * thickness, height + 0 * thickness, 0.1f);
		
		return panel;
	}
	
	/// <summary>
	/// Same layering under a caller-chosen parent, but with five layers: the outer one at
	/// 11*thickness, then 3, 2, 1 and 0 times thickness. It still reads commonMethods from the
	/// field, so that field must already be set.
	/// </summary>
	private GameObject getRectGlow(GameObject parentObject, string shadowImage, int x, int y, int width, int height, int thickness) {
		GameObject panel = commonMethods.CreateImageAtLocWithTransparency(parentObject.transform, shadowImage, x, y, width + 11 * thickness, height + 11 * thickness, 0.0025f);
		commonMethods.CreateImageAtLocWithTransparency(panel.transform, shadowImage, 0, 0, width + 3 * thickness, height + 3 * thickness, 0.055f);
		commonMethods.CreateImageAtLocWithTransparency(panel.transform, shadowImage, 0, 0, width + 2 * thickness, height + 2 * thickness, 0.07f);
		commonMethods.CreateImageAtLocWithTransparency(panel.transform, shadowImage, 0, 0, width + 1 * thickness, height + 1 * thickness, 0.085f);
		commonMethods.CreateImageAtLocWithTransparency(panel.transform, shadowImage, 0, 0, width + 0 * thickness, height + 0 * thickness, 0.1f);
		
		return panel;
	}
}
