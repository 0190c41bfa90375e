/// <summary>
/// Six scene kinds with implicit values 0 to 5, StartScene first.
/// </summary>
public enum SCENE_TYPE
{
    StartScene,
    LoadingScene,
    MainScene,
    StageScene,
    TutorialScene,
    ReLogInScene,
}
