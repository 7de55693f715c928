using UnityEngine;
using Xunit;

public class CameraTests : World
{
	[Fact]
	public void theSavedChoicePicksTheCameraAndASwitchAnimatesForOneSecond()
	{
		data.persistentObject.cameraType = false;
		startLevel();
		CameraManager cameras = CameraManager.Instance;
		LevelUIManager ui = LevelUIManager.Instance;
		Assert.True(cameras.lockCamera.gameObject.activeSelf);
		Assert.False(cameras.freeCamera.gameObject.activeSelf);
		
		ui.cameraButton.value = true;
		ui.cameraChange();
		float start = Time.time;
		Assert.True(cameras.animCamera.gameObject.activeSelf);
		Assert.True(ui.freeCameraTut.activeSelf);
		Assert.True(data.persistentObject.cameraType);
		
		ui.cameraButton.value = false;
		ui.cameraChange();
		Assert.True(ui.cameraButton.value);
		Assert.True(data.persistentObject.cameraType);
		
		Assert.True(Host.RunUntil(() => !cameras.isAnimating));
		Assert.InRange(Time.time - start, 0.99f, 1.03f);
		Assert.True(cameras.freeCamera.gameObject.activeSelf);
		Assert.False(cameras.animCamera.gameObject.activeSelf);
	}
	
	[Fact]
	public void zoomMovesTheFreeCameraBetweenThreeAndEight()
	{
		startLevel();
		CameraManager cameras = CameraManager.Instance;
		for (int i = 0; i < 3; i++)
		{
			LevelUIManager.Instance.zoomInClick();
			wait(1.1f);
		}
		Assert.Equal(3f, cameras.originalDist, 3);
		Assert.Equal(-3f, cameras.freeCamera.localPosition.z, 3);
		for (int i = 0; i < 6; i++)
		{
			LevelUIManager.Instance.zoomOutClick();
			wait(1.1f);
		}
		Assert.Equal(8f, cameras.originalDist, 3);
	}
	
	[Fact]
	public void aDragTurnsTheFreeCameraWithinItsTiltAndItCoastsAfterRelease()
	{
		startLevel();
		PanButtonCamera pan = Scenes.find<PanButtonCamera>();
		Transform rig = CameraManager.Instance.freeRig.transform;
		UICamera.currentTouch = new UICamera.MouseOrTouch();
		pan.gameObject.SendMessage("OnPress", true);
		for (int i = 1; i <= 30; i++)
		{
			UICamera.currentTouch.pos = new Vector2(20f * i, -500f * i);
			Host.Frame();
		}
		Assert.Equal(75f, rig.GetChild(0).eulerAngles.x, 2);
		for (int i = 1; i <= 60; i++)
		{
			UICamera.currentTouch.pos = new Vector2(600f, -15000f + 500f * i);
			Host.Frame();
		}
		Assert.Equal(315f, rig.GetChild(0).eulerAngles.x, 2);
		
		pan.gameObject.SendMessage("OnPress", false);
		float yaw = rig.eulerAngles.y;
		Host.Frame();
		Assert.NotEqual(yaw, rig.eulerAngles.y);
	}
}
