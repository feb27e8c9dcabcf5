/*
 * Unity component holding a tune count, gold and cash prices, and part text fields that start
 * empty; nothing runs at startup.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

public partial class TuneMenu : MonoBehaviour
{
    private GUISkin gSkin;

    public float TuneCount;

    private int GoldPrice = 5;

    private int CashPrice = 5000;

    private string PartName = string.Empty;

    private string PartDescription = string.Empty;

    private string PartTechnical = string.Empty;

    private string PartDetail = string.Empty;

    /// <summary>
    /// Unity calls Start once before the first frame, and it is empty.
    /// </summary>
    private void Start()
    {

    }
}
