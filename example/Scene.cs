// The start: does the part of Unity and its scene
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    /// <summary>
    /// The layer list puts "ARMED" at index 1, and ToString finds it with GetLayerIndex; a name
    /// missing from the list gives -1, whose weight reads as 0.
    /// </summary>
    public GameObject player = new GameObject("Player"), head = new GameObject("Head"), camera = new GameObject("Camera");
    public GameObject canvas = new GameObject("Canvas"), inventoryPanel = new GameObject("InventoryPanel");

    public Scene()
    {
        player.AddComponent<Rigidbody>();
        player.AddComponent<Animator>().layers = new[] { "Base Layer", "ARMED" };
        Player stats = player.AddComponent<Player>();
        SimplePlayerMove move = player.AddComponent<SimplePlayerMove>();
        player.AddComponent<PlayerAnimations>();
        player.AddComponent<AnimatorControllerScript>();

        move.player = stats;
        move.cameraOrbit = camera.AddComponent<MoveAroundObject>();
        move.cameraOrbit.headTransform = head.transform;
        SetField(move.cameraOrbit, "target", player.transform);

        SetField(canvas.AddComponent<InventoryUI>(), "inventoryPanel", inventoryPanel);
        canvas.AddComponent<IconPreview>().icons = new[] { new Sprite { name = "sword" }, new Sprite { name = "shield" } };
    }

    // Sets a [SerializeField] field by its name, as Unity's scene loader does
    static void SetField(object component, string field, object value)
    {
        // GetField looks only for an instance field that is not public, so a wrong or public field
        // name makes it return null and SetValue then throws NullReferenceException.
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
    }

    // Plays one frame of 0.1 s: the line's names are held, and "Mouse X=2" moves that axis
    public void Frame(string line)
    {
        // For "WalkForwardW, Mouse X=2" the trimmed parts are "WalkForwardW" and "Mouse X=2": a
        // part with no '=' is held, and one that splits into exactly two pieces is an axis, so
        // "a=b=c" is dropped from both.
        string[] parts = line.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        // InvariantCulture reads "0.5" the same in any locale; a repeated axis name makes
        // ToDictionary throw, and a value that is not a number makes float.Parse throw.
        Input.Set(parts.Where(part => !part.Contains('=')).ToHashSet(),
            parts.Select(part => part.Split('=')).Where(axis => axis.Length == 2).ToDictionary(axis => axis[0], axis => float.Parse(axis[1], CultureInfo.InvariantCulture)));
        MonoBehaviour.RunFrame(0.1f);
    }

    public override string ToString()
    {
        Animator animator = player.GetComponent<Animator>();
        Transform icons = canvas.transform;
        string[] ways = { "Forward", "Backward", "Left", "Right" };
        // The walking list keeps the order of ways, and the icons part walks the canvas
        // transform's children in the order they were added, reading each child's Image sprite
        // name.
        return $"player {player.transform.position} turned {player.transform.rotation.eulerAngles}"
            + $" walking [{string.Join(" ", ways.Where(way => animator.GetBool("IsWalking" + way)))}]"
            + $" armed {animator.GetLayerWeight(animator.GetLayerIndex("ARMED"))} camera {camera.transform.rotation.eulerAngles} at {camera.transform.position}"
            + $" head {head.transform.localRotation.eulerAngles} inventory open {inventoryPanel.activeSelf} icons"
            + string.Concat(Enumerable.Range(0, icons.childCount).Select(i => $" {icons.GetChild(i).gameObject.name}={icons.GetChild(i).GetComponent<Image>().sprite.name}"));
    }

    public static void Main()
    {
        Scene scene = new Scene();
        string line;
        // Reads until standard input ends, playing each line as one frame and printing the scene's
        // state after it.
        while ((line = Console.ReadLine()) != null)
        {
            scene.Frame(line);
            Console.WriteLine(scene);
        }
    }
}
