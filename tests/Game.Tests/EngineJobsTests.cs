/*
 * Each test builds objects, sets inputs, runs frames and checks a transform, an animator value or
 * a material offset. At the end it destroys its objects and runs one frame, so they are gone
 * before the next test.
 */
using UnityEngine;
using Xunit;

// Each component runs through the stand-in's frame loop, the way the Player drives it.
public class EngineJobsTests
{
    static void frames(int n)
    {
        for (int i = 0; i < n; i++)
            PlayerHost.Frame();
    }

    [Fact]
    public void Follow_keeps_target_position_plus_offset()
    {
        GameObject target = new GameObject("target");
        GameObject go = new GameObject("follower");
        Follow follow = go.AddComponent<Follow>();
        follow.target = target.transform;
        follow.offset = new Vector3(1, 2, 3);
        // Position is target plus offset: (5,0,0)+(1,2,3) gives (6,2,3).
        target.transform.position = new Vector3(5, 0, 0);
        frames(1);
        Assert.Equal(new Vector3(6, 2, 3), go.transform.position);
        // (-1,1,0)+(1,2,3) gives (0,3,3), the result after one more frame.
        target.transform.position = new Vector3(-1, 1, 0);
        frames(1);
        Assert.Equal(new Vector3(0, 3, 3), go.transform.position);
        Object.Destroy(target);
        Object.Destroy(go);
        frames(1);
    }

    [Fact]
    public void CharacterMotion_faces_by_axis_sign_and_sets_Forward()
    {
        GameObject go = new GameObject("hero");
        Animator animator = go.AddComponent<Animator>();
        go.AddComponent<CharacterMotion>();
        // A negative axis turns the hero to 180 degrees on y, and Forward gets the magnitude, 0.5.
        PlayerHost.SetAxis("Horizontal", -0.5f);
        frames(1);
        Assert.Equal(180f, go.transform.localEulerAngles.y, 3);
        Assert.Equal(0.5f, animator.GetFloat("Forward"), 3);
        // A zero axis keeps the last facing and sets Forward to 0.
        PlayerHost.SetAxis("Horizontal", 0f);
        frames(1);
        Assert.Equal(180f, go.transform.localEulerAngles.y, 3);
        Assert.Equal(0f, animator.GetFloat("Forward"), 3);
        PlayerHost.SetAxis("Horizontal", 1f);
        frames(1);
        Assert.Equal(0f, go.transform.localEulerAngles.y, 3);
        Assert.Equal(1f, animator.GetFloat("Forward"), 3);
        Object.Destroy(go);
        frames(1);
    }

    [Fact]
    public void ScrollUV_scrolls_the_material_offset_and_wraps_at_1()
    {
        GameObject go = new GameObject("water");
        MeshRenderer renderer = go.AddComponent<MeshRenderer>();
        // The shared material is kept to check that renderer.material gives a per-renderer copy,
        // leaving the shared offset at 0.
        Material shared = new Material(Shader.Find("Unlit/Texture"));
        renderer.sharedMaterial = shared;
        ScrollUV scroll = go.AddComponent<ScrollUV>();
        scroll.direction = ScrollUV.Direction.Horizontal;
        // The speed is set per second so that one frame moves the offset by exactly 0.6.
        scroll.speed = 0.6f / PlayerHost.frameTime;
        frames(1);
        Assert.Equal(0.6f, renderer.material.mainTextureOffset.x, 3);
        Assert.Equal(0f, shared.mainTextureOffset.x, 3);
        // A second step would reach 1.2, yet the assert expects 0, so passing 1 resets the offset
        // to 0 instead of keeping the 0.2 remainder.
        frames(1);
        Assert.Equal(0f, renderer.material.mainTextureOffset.x, 3);
        Object.Destroy(go);
        frames(1);
    }

    [Fact]
    public void LaterDisposeComp_destroys_its_object_after_time()
    {
        GameObject go = new GameObject("effect");
        // 0.5s has not elapsed after 12 frames and has after 20. A time of 0 leaves kept alive.
        go.AddComponent<LaterDisposeComp>().time = 0.5f;
        GameObject kept = new GameObject("kept");
        kept.AddComponent<LaterDisposeComp>().time = 0f;
        frames(12);
        Assert.True(go != null);
        frames(8);
        Assert.True(go == null);
        Assert.True(kept != null);
        Object.Destroy(kept);
        frames(1);
    }
}
