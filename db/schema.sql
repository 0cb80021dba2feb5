-- Esquema de la base de datos de ventas (MariaDB). Los valores de los enums se guardan por nombre.

-- Sesion
CREATE TABLE sucursales (idSucursal BIGINT PRIMARY KEY, descripcion VARCHAR(100) NOT NULL);
CREATE TABLE impresion_sucursal (idSucursal BIGINT PRIMARY KEY, abreviatura VARCHAR(10) NOT NULL, razonSocial VARCHAR(150), direccion VARCHAR(200), telefono VARCHAR(30));
CREATE TABLE usuarios (username VARCHAR(50) PRIMARY KEY, nombre VARCHAR(100), idSucursal BIGINT NOT NULL);
CREATE TABLE permisos_usuario (username VARCHAR(50), permiso VARCHAR(50), PRIMARY KEY (username, permiso));
CREATE TABLE impresoras (maquina VARCHAR(100), elementoImpresion VARCHAR(50), nombreImpresora VARCHAR(100) NOT NULL, numeroCopias INT NOT NULL DEFAULT 1, PRIMARY KEY (maquina, elementoImpresion));
CREATE TABLE tipos_equipo (idTipo INT PRIMARY KEY, descripcion VARCHAR(50) NOT NULL);
CREATE TABLE equipos (maquina VARCHAR(100) PRIMARY KEY, idTipo INT NOT NULL);
CREATE TABLE parametros (parametro VARCHAR(50) PRIMARY KEY, activo BOOLEAN NOT NULL);

-- Clientes
CREATE TABLE clientes (idCliente BIGINT AUTO_INCREMENT PRIMARY KEY, tipoPersona CHAR(1) NOT NULL, nombre VARCHAR(150) NOT NULL, apellidoPaterno VARCHAR(80), apellidoMaterno VARCHAR(80), aplicaCredito BOOLEAN NOT NULL DEFAULT 0, correo VARCHAR(150));
CREATE TABLE domicilios (idDomicilio BIGINT AUTO_INCREMENT PRIMARY KEY, idCliente BIGINT NOT NULL, calle VARCHAR(100), numeroExterior VARCHAR(20), colonia VARCHAR(100), codigoPostal VARCHAR(10), entreCalles VARCHAR(150), referencias VARCHAR(200));

-- Remisiones, cotizaciones y tickets
CREATE TABLE tipos_remision (idTipo INT PRIMARY KEY, descripcion VARCHAR(50) NOT NULL);
CREATE TABLE productos (idProducto BIGINT PRIMARY KEY, codigoInterno VARCHAR(30) NOT NULL UNIQUE, descripcion VARCHAR(150) NOT NULL, precio DOUBLE NOT NULL, iva DOUBLE NOT NULL);
CREATE TABLE remisiones (idRemision BIGINT AUTO_INCREMENT PRIMARY KEY, consecutivo INT NOT NULL DEFAULT 0, numeroCotizacion INT NOT NULL DEFAULT 0, idTipo INT, idCliente BIGINT NOT NULL, direccion VARCHAR(200), entrecalles VARCHAR(150), referencias VARCHAR(200), idSucursal BIGINT NOT NULL, total DOUBLE NOT NULL DEFAULT 0, estatus VARCHAR(20) NOT NULL, fechaCreacion DATETIME NOT NULL, usuarioCreacion VARCHAR(50), numeroImpresion INT NOT NULL DEFAULT 0, impreso BOOLEAN NOT NULL DEFAULT 0, pagado BOOLEAN NOT NULL DEFAULT 0, fechaPago DATETIME NULL, usuarioPago VARCHAR(50), idSucursalPago BIGINT NULL);
CREATE TABLE productos_remision (idProductoRemision BIGINT AUTO_INCREMENT PRIMARY KEY, idRemision BIGINT NOT NULL, idProducto BIGINT NOT NULL, codigoInterno VARCHAR(30) NOT NULL, cantidad DOUBLE NOT NULL, descripcion VARCHAR(150), precio DOUBLE NOT NULL, iva DOUBLE NOT NULL, total DOUBLE NOT NULL, productoReferencia BIGINT NOT NULL DEFAULT 0, cantidadVenta DOUBLE NOT NULL, consecutivoPromocion INT NOT NULL DEFAULT 0, idIncidenciaCliente BIGINT NOT NULL DEFAULT 0, agrupadorPagina INT NOT NULL DEFAULT 1);
CREATE TABLE flujo_remision (idRemision BIGINT, numeroViaje INT, estatus VARCHAR(30) NOT NULL, fechaClienteLleva DATETIME NULL, PRIMARY KEY (idRemision, numeroViaje));
CREATE TABLE tickets (idTicket BIGINT AUTO_INCREMENT PRIMARY KEY, identificador INT NOT NULL, consecutivo INT NOT NULL, idSucursal BIGINT NOT NULL, monto DOUBLE NOT NULL, estatus VARCHAR(20) NOT NULL, fechaCreacion DATETIME NOT NULL);
CREATE TABLE productos_ticket (idProductoTicket BIGINT AUTO_INCREMENT PRIMARY KEY, idTicket BIGINT NOT NULL, idProducto BIGINT NOT NULL, codigoInterno VARCHAR(30) NOT NULL, cantidad DOUBLE NOT NULL, descripcion VARCHAR(150), precio DOUBLE NOT NULL, iva DOUBLE NOT NULL, total DOUBLE NOT NULL, productoReferencia BIGINT NOT NULL DEFAULT 0, cantidadVenta DOUBLE NOT NULL, consecutivoPromocion INT NOT NULL DEFAULT 0);

-- Envios y pagos
CREATE TABLE envios (idEnvio BIGINT AUTO_INCREMENT PRIMARY KEY, idRemision BIGINT NOT NULL, tipo VARCHAR(20) NOT NULL, idSucursalOrigen BIGINT NOT NULL, idSucursalDestino BIGINT NOT NULL, idSucursalVerificacion BIGINT NOT NULL DEFAULT 0, numeroViaje INT NOT NULL DEFAULT 0, estatus VARCHAR(30) NOT NULL, leyendaModoEnvio VARCHAR(100), comentarios VARCHAR(250), numeroImpresion INT NOT NULL DEFAULT 0, consecutivo INT NOT NULL DEFAULT 0, usuarioCreacion VARCHAR(50), fechaCreacion DATETIME NOT NULL);
CREATE TABLE formas_pago (idFormaPago INT PRIMARY KEY, descripcion VARCHAR(50) NOT NULL, requiereReferencia BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE pagos (idPago BIGINT AUTO_INCREMENT PRIMARY KEY, elemento VARCHAR(20) NOT NULL, idElemento BIGINT NOT NULL, idFormaPago INT NOT NULL, monto DOUBLE NOT NULL, fecha DATETIME NOT NULL, fechaElemento DATETIME, maquina VARCHAR(100), estatus VARCHAR(20) NOT NULL, comision DOUBLE NOT NULL DEFAULT 0, cambio DOUBLE NOT NULL DEFAULT 0, referencia VARCHAR(100), usuarioReportar VARCHAR(50), usuario VARCHAR(50), consecutivoElemento INT NOT NULL DEFAULT 0, idSucursalElemento BIGINT NOT NULL);

-- Creditos
CREATE TABLE creditos (idCredito BIGINT AUTO_INCREMENT PRIMARY KEY, idCliente BIGINT NOT NULL UNIQUE, creditoActual DOUBLE NOT NULL DEFAULT 0, creditoMaximo DOUBLE NOT NULL DEFAULT 0, fechaCreacion DATETIME NOT NULL, usuarioCreacion VARCHAR(50), fechaModificacion DATETIME NULL, usuarioModificacion VARCHAR(50));
CREATE TABLE movimientos_credito (idMovimientoCredito BIGINT AUTO_INCREMENT PRIMARY KEY, idCredito BIGINT NOT NULL, tipo VARCHAR(10) NOT NULL, origen VARCHAR(10) NOT NULL, fechaOrigen DATETIME NOT NULL, idSucursal BIGINT NOT NULL, folio INT NOT NULL DEFAULT 0, comentarios VARCHAR(250), montoInicial DOUBLE NOT NULL, monto DOUBLE NOT NULL, montoFinal DOUBLE NOT NULL, idFormaPago INT NOT NULL DEFAULT -1, referencia VARCHAR(100), idRemision BIGINT NOT NULL DEFAULT 0, procesado BOOLEAN NOT NULL DEFAULT 0, fechaCreacion DATETIME NOT NULL, usuarioCreacion VARCHAR(50));

-- Impresion
CREATE TABLE auditoria (idAuditoria BIGINT AUTO_INCREMENT PRIMARY KEY, usuario VARCHAR(50), usuarioAutoriza VARCHAR(50), descripcion VARCHAR(250) NOT NULL, impresora VARCHAR(100), maquina VARCHAR(100), fecha DATETIME NOT NULL);
CREATE TABLE impresiones_remision (idImpresion BIGINT AUTO_INCREMENT PRIMARY KEY, idRemision BIGINT NOT NULL, numeroImpresion INT NOT NULL, impresora VARCHAR(100), estatus VARCHAR(20) NOT NULL, usuario VARCHAR(50), maquina VARCHAR(100), fecha DATETIME NOT NULL);
CREATE TABLE folios_rojos (idFolioRojo BIGINT AUTO_INCREMENT PRIMARY KEY, idElemento BIGINT NOT NULL, elemento VARCHAR(20) NOT NULL, numeroFolios INT NOT NULL, consecutivoElemento INT NOT NULL DEFAULT 0, abreviaturaSucursal VARCHAR(10), usuarioCreacion VARCHAR(50), fechaCreacion DATETIME NOT NULL, UNIQUE (idElemento, elemento));

-- Notificaciones
CREATE TABLE notificaciones (idNotificacion BIGINT AUTO_INCREMENT PRIMARY KEY, tipo VARCHAR(20) NOT NULL, mensaje VARCHAR(500) NOT NULL, idSucursalOrigen BIGINT NOT NULL, idSucursalDestino BIGINT NOT NULL, estatus VARCHAR(20) NOT NULL, comentarioEstatus VARCHAR(250), usuarioCreacion VARCHAR(50), fechaCreacion DATETIME NOT NULL, fechaModificacion DATETIME, usuarioModificacion VARCHAR(50), vigencia DATETIME, idRemision BIGINT NOT NULL);


-- Facturacion
CREATE TABLE configuracion_contpaqi (sistema VARCHAR(30), maquina VARCHAR(100), idSucursal BIGINT, tipo VARCHAR(10) NOT NULL, serie VARCHAR(10) NOT NULL, codigoConcepto VARCHAR(20) NOT NULL, idEmpresaContpaq INT NOT NULL, SdkRutaEmpresa VARCHAR(250) NOT NULL, SdkRutaComprobantes VARCHAR(250) NOT NULL, url VARCHAR(250), PRIMARY KEY (sistema, maquina, idSucursal));
CREATE TABLE configuracion_correo (codigo VARCHAR(10) PRIMARY KEY, servidor VARCHAR(100) NOT NULL, puerto INT NOT NULL, `ssl` BOOLEAN NOT NULL DEFAULT 0, usuario VARCHAR(100), contrasena VARCHAR(100), remitente VARCHAR(150) NOT NULL);
CREATE TABLE datos_fiscales (idDatosFiscales BIGINT AUTO_INCREMENT PRIMARY KEY, idCliente BIGINT NOT NULL DEFAULT 0, rfc VARCHAR(13) NOT NULL, nombreRazonSocial VARCHAR(250) NOT NULL, calle VARCHAR(100), numeroExterior VARCHAR(20), colonia VARCHAR(100), codigoPostal VARCHAR(10) NOT NULL, municipio VARCHAR(100), estado VARCHAR(100), pais VARCHAR(100), correo VARCHAR(150), correo2 VARCHAR(150), correo3 VARCHAR(150), regimenFiscal VARCHAR(5) NOT NULL, usoCfdi VARCHAR(5) NOT NULL);
CREATE TABLE sat_forma_pago (formaPago VARCHAR(5) PRIMARY KEY, descripcion VARCHAR(100) NOT NULL, activo BOOLEAN NOT NULL DEFAULT 1);
CREATE TABLE sat_metodo_pago (metodoPago VARCHAR(5) PRIMARY KEY, descripcion VARCHAR(100) NOT NULL, activo BOOLEAN NOT NULL DEFAULT 1);
CREATE TABLE sat_regimen_fiscal (regimenFiscal VARCHAR(5) PRIMARY KEY, descripcion VARCHAR(150) NOT NULL, activo BOOLEAN NOT NULL DEFAULT 1);
CREATE TABLE sat_uso_cfdi (usoCfdi VARCHAR(5) PRIMARY KEY, descripcion VARCHAR(150) NOT NULL, activo BOOLEAN NOT NULL DEFAULT 1);
CREATE TABLE documentos_contpaqi (idDocumento BIGINT AUTO_INCREMENT PRIMARY KEY, elemento VARCHAR(20) NOT NULL, idElemento BIGINT NOT NULL, consecutivoElemento INT NOT NULL, idSucursal BIGINT NOT NULL, serie VARCHAR(10) NOT NULL, folio INT NOT NULL, codigoConcepto VARCHAR(20) NOT NULL, idDatosFiscales BIGINT NOT NULL, timbrado BOOLEAN NOT NULL, documentosGenerados BOOLEAN NOT NULL, uuid VARCHAR(40), estatus VARCHAR(20) NOT NULL DEFAULT 'Generado', regimenFiscal VARCHAR(5), usoCfdi VARCHAR(5), razonSocialGenerica VARCHAR(250), correoGenerico VARCHAR(250), formaPago VARCHAR(5), metodoPago VARCHAR(5), moneda INT NOT NULL, tipoCambio DOUBLE NOT NULL, parcialidades INT NOT NULL, rutaDocumentos VARCHAR(250), usuarioCreacion VARCHAR(50), usuarioModificacion VARCHAR(50), usuarioTimbrado VARCHAR(50), fechaCreacion DATETIME NOT NULL);


