/*
 * Shows or hides the inventory panel on each "Toggle Inventory" press; ToggleInventory is public,
 * so other code can also call it.
 */
using UnityEngine;
using UnityEngine.UI;

public class InventoryUI : MonoBehaviour
{
    [SerializeField] private GameObject inventoryPanel;

    private void Update(){
        if (Input.GetButtonDown("Toggle Inventory")){
            ToggleInventory();
        }
    }

    public void ToggleInventory(){
        if(inventoryPanel != null){
            inventoryPanel.SetActive(!inventoryPanel.activeSelf);
        }
        else{
            Debug.LogWarning("Inventory Panel is not assigned!");
        }
    }

}
