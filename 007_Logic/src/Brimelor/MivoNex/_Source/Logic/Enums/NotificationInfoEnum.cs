using System;

/// <summary>
/// Tipo de notificación realizado ya sea por la aplicación, o por los diferentes procesos batch.
/// </summary>
public enum NotificationInfoType
{ 
    /// <summary>
    /// Las notificaciones de tipo transaction, solamente informan sobre el inicio de un determinado proceso.
    /// </summary>
    Transaction,
    /// <summary>
    /// Las notificaciones de tipo exception, corresponden a errores sucedidos en el transcurso del proceso.
    /// </summary>
    Exception,
    /// <summary>
    /// Las notificaciones de tipo message, son los mensajes de información regular sobre el proceso.
    /// </summary>
    Message,
    /// <summary>
    /// Las notificaciones de tipo ServiceWindow, son mensajes utilizados por ventanas servicio
    /// </summary>
    ServiceWindow,
    /// <summary>
    /// Las notificaciones de tipo NotificationReport, son Mensajes enviados en un correo y con un reporte adjunto
    /// </summary>
    NotificationReport,
    Action
}
