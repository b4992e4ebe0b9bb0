/*
 * Steps the camera scripts frame by frame to check smoothed following with a timed on/off switch,
 * pinch zoom mirrored onto a second camera, key-driven walking inside clamp limits, and a camera
 * that only climbs.
 */
using UnityEngine;
using Xunit;

public class J53CameraAndViewTests : GameTest
{
    static Camera MainCamera()
    {
        var cam = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        cam.orthographicSize = 10;
        return cam;
    }

    [Fact]
    public void CameraAndView()
    {
        Camera cam = MainCamera();
        GameObject hero = new GameObject("Player");
        hero.transform.position = new Vector3(3, 4, 0);
        var follow = cam.gameObject.AddComponent<NewCamFollow>();
        follow.pleyr = hero;
        follow.smoothTimeX = follow.smoothTimeY = 0.3f;
        cam.gameObject.AddComponent<OnoOff>();
        Host.Run(1, 0.1f);
        // The first frame snaps straight onto the player's x and y, at z = -12.
        Assert.Equal(new Vector3(3, 4, -12), follow.transform.position);

        hero.transform.position = new Vector3(8, 4, 0);
        Host.Run(4, 0.1f);
        float x = follow.transform.position.x;
        // After four frames the camera is only part way to x = 8. On the next frame follow is
        // expected to be off with x unchanged; fifteen frames later it should be on again and
        // nearly at 8.
        Assert.InRange(x, 3.5f, 7.9f);
        Host.Run(1, 0.1f);
        Assert.False(follow.enabled);
        Assert.Equal(x, follow.transform.position.x);
        Host.Run(15, 0.1f);
        Assert.True(follow.enabled);
        Assert.InRange(follow.transform.position.x, 7.9f, 8f);

        var player = Make<Player>();
        cam.gameObject.AddComponent<panZoom>();
        var minimap = Make<FixZoom>(f => { f.MainCam = cam; f.gameObject.AddComponent<Camera>(); });
        // The second touch moves from (200, 0) to (300, 0), widening the pinch from 200 to 300
        // pixels. The size drops from 10 to 8.8, which is 1.2 per 100 pixels.
        Input.touches.Add(new Touch { position = new Vector2(0, 0) });
        Input.touches.Add(new Touch { position = new Vector2(300, 0), deltaPosition = new Vector2(100, 0) });
        Host.Run(1, 0.1f);
        Assert.Equal(8.8f, cam.orthographicSize, 3);
        Assert.Equal(cam.orthographicSize, minimap.GetComponent<Camera>().orthographicSize);
        Host.Run(10, 0.1f);
        // Ten more frames of the same pinch would push the size below 2, where it is held.
        Assert.Equal(2f, cam.orthographicSize);
        Input.touches[1] = new Touch { position = new Vector2(300, 0), deltaPosition = new Vector2(-9000, 0) };
        player.Attacking = true;
        Host.Run(1, 0.1f);
        Assert.Equal(2f, cam.orthographicSize);
        player.Attacking = false;
        Host.Run(1, 0.1f);
        // While Attacking is set, the 9000-pixel narrowing is ignored. Once Attacking is cleared,
        // the size stops at 21.6.
        Assert.Equal(21.6f, cam.orthographicSize);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void WalkingCameraStaysInBounds()
    {
        var walk = Make<CamWalk>();
        var clamp = walk.gameObject.AddComponent<ClamCam>();
        clamp.MaxX = 1;
        clamp.MaxY = 1;
        clamp.MinX = clamp.MinY = -1;
        Input.keysHeld.Add(KeyCode.D);
        Input.keysHeld.Add(KeyCode.W);
        Host.Run(5, 0.1f);
        // Five 0.1-second frames with D and W held move the camera half a unit on each axis, with
        // z kept at -10.
        Assert.Equal(new Vector3(0.5f, 0.5f, -10), walk.transform.position);
        Host.Run(20, 0.1f);
        Assert.Equal(new Vector3(1, 1, -10), walk.transform.position);
        Input.keysHeld.Clear();
        Input.keysHeld.Add(KeyCode.A);
        Input.keysHeld.Add(KeyCode.S);
        Host.Run(30, 0.1f);
        Assert.Equal(new Vector3(-1, -1, -10), walk.transform.position);
    }

    [Fact]
    public void UnicornCameraOnlyClimbs()
    {
        var cam = Make<UnicornCam>();
        cam.transform.position = new Vector3(0, 0, -10);
        cam.target.position = new Vector3(2, 5, 0);
        Host.Run(1, 0.1f);
        // The camera takes the target's y but keeps its own x. A lower target later leaves y at 5.
        Assert.Equal(new Vector3(0, 5, -10), cam.transform.position);
        cam.target.position = new Vector3(2, -3, 0);
        Host.Run(1, 0.1f);
        Assert.Equal(5f, cam.transform.position.y);
    }
}
