/*
 * Dialog type with no members; all behaviour comes from BaseDialog.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class GuardianActiveDialog : BaseDialog {
}
