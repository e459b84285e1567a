/*
 * Checks the age prompt and the menu buttons. The age tests build one slider shared by the prompt
 * text and the scene loader and run one frame. They then read the shown text, which button is
 * active, the stored playerAge and the loaded scene name. The button tests press and release a
 * button and watch the child heights and the tagged sounds.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AgePromptTests : SceneTest
{
	private Slider slider;

	private GetAgeScript prompt;

	private LoadSceneToMain loader;

	private void BuildPrompt(float value)
	{
		this.slider = new GameObject().AddComponent<Slider>();
		this.slider.value = value;
		GameObject text = new GameObject();
		text.AddComponent<Text>();
		this.prompt = text.AddComponent<GetAgeScript>();
		this.prompt.sliderObject = this.slider;
		this.prompt.btnError = new GameObject();
		this.prompt.btnNormal = new GameObject();
		this.loader = new GameObject().AddComponent<LoadSceneToMain>();
		this.loader.sliderObject = this.slider;
		this.loader.gameNameObj = new GameObject();
		// The assertions after this frame read what both components did with the starting slider
		// value.
		PlayerLoop.Run(Time.deltaTime);
	}

	[Fact]
	public void PromptShowsTheRoundedAgeAndConfirmStoresItTruncated()
	{
		this.BuildPrompt(12.6f);
		Assert.False(this.loader.gameNameObj.activeSelf);
		Assert.Equal("testScene", Application.loadedLevelName);
		// An age of 12.6 is shown rounded up as 13, while the 12.9 confirmed below is stored
		// truncated as 12.
		Assert.Equal("13", this.prompt.GetComponent<Text>().text);
		Assert.True(this.prompt.btnNormal.activeSelf);
		Assert.False(this.prompt.btnError.activeSelf);

		this.slider.value = 12.9f;
		this.loader.confirmButton();
		Assert.Equal(12, PlayerPrefs.GetInt("playerAge"));
		Assert.Equal("bootScene", Application.loadedLevelName);
	}

	[Fact]
	public void NoAgeShowsOnlyTheErrorButton()
	{
		this.BuildPrompt(0f);
		Assert.True(this.prompt.btnError.activeSelf);
		Assert.False(this.prompt.btnNormal.activeSelf);
	}

	[Fact]
	public void AnAgeOver13AlsoLoadsBootScene()
	{
		this.BuildPrompt(30.5f);
		this.loader.confirmButton();
		Assert.Equal(30, PlayerPrefs.GetInt("playerAge"));
		Assert.Equal("bootScene", Application.loadedLevelName);
	}

	[Fact]
	public void AStoredAgeLoadsBootSceneAtStart()
	{
		PlayerPrefs.SetInt("playerAge", 16);
		this.BuildPrompt(0f);
		// A stored playerAge loads bootScene within the first frame, even with the slider at 0.
		Assert.Equal("bootScene", Application.loadedLevelName);
	}
}

public class MenuButtonTests : SceneTest
{
	private AudioSource press;

	private AudioSource error;

	private AudioSource release;

	private AudioSource pop;

	public MenuButtonTests()
	{
		this.press = Sound("btnPress");
		this.error = Sound("btnPressError");
		this.release = Sound("btnRelease");
		this.pop = Sound("popSound");
	}

	private btnSelectScript BuildButton(bool hasTwo)
	{
		btnSelectScript button = new GameObject().AddComponent<btnSelectScript>();
		button.hasTwo = hasTwo;
		button.btnChild = new GameObject().AddComponent<RectTransform>();
		button.btnChildSecond = new GameObject().AddComponent<RectTransform>();
		PlayerLoop.Run(Time.deltaTime);
		return button;
	}

	private void AssertHeights(btnSelectScript button, float first, float second)
	{
		Assert.Equal(first, button.btnChild.localPosition.y);
		Assert.Equal(second, button.btnChildSecond.localPosition.y);
	}

	[Fact]
	public void PressMovesBothChildrenDownAndReleaseBringsThemBack()
	{
		btnSelectScript button = this.BuildButton(true);
		// After the first frame the resting heights are 0.75 and 28.4. A press lowers each by 3,
		// to -2.25 and 25.4, and a release restores them.
		this.AssertHeights(button, 0.75f, 28.4f);

		button.onBtnSelect();
		this.AssertHeights(button, -2.25f, 25.4f);
		Assert.True(this.press.isPlaying);
		button.onBtnRelease();
		this.AssertHeights(button, 0.75f, 28.4f);
		Assert.True(this.release.isPlaying);

		// The flag is cleared so that the next check shows the error release plays the release
		// sound itself.
		this.release.isPlaying = false;
		button.onBtnSelectError();
		this.AssertHeights(button, -2.25f, 25.4f);
		Assert.True(this.error.isPlaying);
		button.onBtnReleaseError();
		this.AssertHeights(button, 0.75f, 28.4f);
		Assert.True(this.release.isPlaying);

		button.playPopSound(1.5f);
		Assert.Equal(1.5f, this.pop.pitch);
		Assert.True(this.pop.isPlaying);
	}

	[Fact]
	public void WithoutHasTwoOnlyTheFirstChildMoves()
	{
		btnSelectScript button = this.BuildButton(false);
		// With hasTwo false, the second child stays at 0 both after the first frame and after a
		// press.
		this.AssertHeights(button, 0.75f, 0f);
		button.onBtnSelect();
		this.AssertHeights(button, -2.25f, 0f);
	}
}
