/*
 * Checks the level scene's objects, each set off by a shared AppController flag or counter:
 * passengers placed on a drop, cylinders shown by index, the door moving toward the car, and a
 * coin hidden at its animation's end. Each case sets the flag, runs 0.25 s frames and reads
 * positions, active states and printed lines.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelObjectTests : SceneTest
{
    /// <summary>
    /// The level is expected to clear the flag within one frame, so a second Drop starts a new
    /// drop.
    /// </summary>
    static void Drop()
    {
        AppController.isDroping = true;
        Run(0.25f);
        Assert.False(AppController.isDroping);
    }

    static void AssertPlacedAtTheMarker(int passenger)
    {
        Transform placed = Scenes.Find("passenger " + passenger).transform;
        // FindWithTag gives the first active object with the tag. Vector3 and Quaternion compare
        // field by field, so the passenger must sit exactly on the marker.
        Transform marker = GameObject.FindWithTag("initiatpos").transform;
        Assert.True(placed.gameObject.activeSelf);
        Assert.Equal(marker.position, placed.position);
        Assert.Equal(marker.rotation, placed.rotation);
    }

    [Fact]
    public void DropActivatesTheLevelsPassengerAtTheMarker()
    {
        AppController.goToLevel = 4;
        Level();
        Drop();
        // goToLevel counts from 0, so level 5's passenger is expected here.
        AssertPlacedAtTheMarker(5);

        AppController.goToLevel = 1;
        AppController.droping2ndSwarei = true;
        Level();
        Drop();
        AssertPlacedAtTheMarker(2);
        Assert.False(AppController.droping2ndSwarei);
        Assert.False(Scenes.Find("passenger 1").activeSelf);
        Drop();
        AssertPlacedAtTheMarker(1);
    }

    [Fact]
    public void CylindersShowFromTheFirstOneAtEachRequestUpToTheLast()
    {
        AppController.counter = 3;
        Level();
        Assert.Equal(0, AppController.counter);
        Assert.Equal(new[] { "cylinder 0" }, ShownCylinders());
        AppController.counter = 2;
        AppController.iscylender = true;
        Run(0.25f);
        Assert.Equal(new[] { "cylinder 0", "cylinder 2" }, ShownCylinders());
        Assert.False(AppController.iscylender);
        // This is one past the last index, so no cylinder matches. An exception in the script
        // would reach the test through Frame.
        AppController.counter = Scenes.Find("cylinders").GetComponent<CubeScript>().cylinders.Length;
        AppController.iscylender = true;
        Run(0.25f);
        Assert.Equal(new[] { "cylinder 0", "cylinder 2" }, ShownCylinders());
    }

    static string[] ShownCylinders()
    {
        return Engine.objects.Where(o => o.activeSelf && o.name.StartsWith("cylinder ")).Select(o => o.name).ToArray();
    }

    [Fact]
    public void DoorMovesTowardThePlayerWhileOpeningAndNeverPastIt()
    {
        // In the example's level the door starts at 0 with speed 10 and the car stands at x = 40.
        Level();
        Transform door = Scenes.Find("door").transform;
        Run(1f);
        Assert.Equal(new Vector3(0, 0, 0), door.position);
        AppController.IsDoorOpening = true;
        Run(0.25f);
        // Speed 10 over one 0.25 s frame moves the door 2.5 toward x = 40.
        Assert.Equal(new Vector3(2.5f, 0, 0), door.position);
        Assert.Equal(1, Printed("Animator.SetTrigger(close)"));
        Run(1.5f);
        Assert.Equal(6, Printed("Animator.SetTrigger(close)"));
        Assert.Equal(1, Printed("Animator.SetTrigger(open)"));
        // Forty more frames could move it 100, but MoveTowards returns the target once it is
        // within reach, so the door ends exactly on the car.
        Run(10f);
        Assert.Equal(Scenes.Find("car").transform.position, door.position);
    }

    [Fact]
    public void CoinsAnimationEndHidesTheCoin()
    {
        Level();
        // Engine.Call runs AnimCall by name, as an animation event would.
        Engine.Call(Scenes.Find("coin").GetComponent<CoinsAnimation>(), "AnimCall");
        Assert.False(Scenes.Find("coin").activeSelf);
    }
}
