/*
 * Permission identifiers grouped by thousands: the 1000s for creation, 2000s for editing, 3000s
 * for deletion and 4000s for admin tasks, each name prefixed by its group.
 */
namespace Data.Entities
{
    /// <summary>
    /// UserGroupRight casts its stored int to this type without a check, so an id outside these
    /// values yields an unnamed enum value.
    /// </summary>
    public enum RightCatalogEnum : int
    {
        Creation_Add_Product = 1000,

        Editing_Edit_Order = 2000,
        Editing_Edit_Product = 2001,

        Deletion_Delete_Order = 3000,

        Admin_Tasks_Discount_Order = 4000,

        Admin_Tasks_Refund_Order = 4001,

        Admin_Tasks_Open_Cash_Drawer = 4002,

        Admin_Tasks_Reports = 4003,

        Admin_Tasks_Sms = 4004,

        Admin_Tasks_Cancel_Order = 4005,

        Admin_Tasks_Manager_Access = 4006,

        Admin_Tasks_Remove_Order_Item = 4007,

        Admin_Tasks_Open_Order_List = 4008,

        Admin_Change_Print_Settings_On_Payment_Screen = 4009
    }
}
