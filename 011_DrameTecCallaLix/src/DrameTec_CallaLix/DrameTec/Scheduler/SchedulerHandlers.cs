/*
 * Declares twelve delegate types for scheduler notifications. Six Before handlers cover creating,
 * deleting and updating categories and events, and their argument objects carry a cancel flag. Six
 * matching handlers receive arguments that carry a read-only success flag instead. Every delegate
 * takes the sender and its own argument class, none of which derives from EventArgs.
 */
namespace DrameTec.Scheduler
{
    public delegate void SchedulerBeforeCreateCategoryHandler(object sender, SchedulerBeforeCreateCategoryArg e);
    public delegate void SchedulerBeforeCreateEventHandler(object sender, SchedulerBeforeCreateEventArg e);
    public delegate void SchedulerBeforeDeleteCategoryHandler(object sender, SchedulerBeforeDeleteCategoryArg e);
    public delegate void SchedulerBeforeDeleteEventHandler(object sender, SchedulerBeforeDeleteEventArg e);
    public delegate void SchedulerBeforeUpdateCategoriesHandler(object sender, SchedulerBeforeUpdateCategoriesArg e);
    public delegate void SchedulerBeforeUpdateEventHandler(object sender, SchedulerBeforeUpdateEventArg e);
    public delegate void SchedulerCreateCategoryHandler(object sender, SchedulerCreateCategoryArg e);
    public delegate void SchedulerCreateEventHandler(object sender, SchedulerCreateEventArg e);
    public delegate void SchedulerDeleteCategoryHandler(object sender, SchedulerDeleteCategoryArg e);
    public delegate void SchedulerDeleteEventHandler(object sender, SchedulerDeleteEventArg e);
    public delegate void SchedulerUpdateCategoriesHandler(object sender, SchedulerUpdateCategoriesArg e);
    public delegate void SchedulerUpdateEventHandler(object sender, SchedulerUpdateEventArg e);
}
