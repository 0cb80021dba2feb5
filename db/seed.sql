-- Datos iniciales. Las filas propias de la maquina usan @@hostname, que es Environment.MachineName.

-- Sesion
INSERT INTO sucursales VALUES (-1, 'NINGUNA'), (1, 'MATRIZ'), (2, 'SUCURSAL NORTE');
INSERT INTO impresion_sucursal VALUES (1, 'MTZ', 'MATERIALES DEL CENTRO SA DE CV', 'AV. JUAREZ 100, CENTRO', '555-100-2000'), (2, 'NTE', 'MATERIALES DEL CENTRO SA DE CV', 'BLVD. NORTE 45, INDUSTRIAL', '555-300-4000');
INSERT INTO usuarios VALUES ('admin', 'ADMINISTRADOR', 1), ('vendedor', 'VENDEDOR DE MOSTRADOR', 1);
INSERT INTO permisos_usuario SELECT 'admin', p.permiso FROM (SELECT 'MNU_VENT_PEDIDO' permiso UNION SELECT 'MNU_VENT_TRASPASO' UNION SELECT 'MNU_INVE_ORDENCOMPRA' UNION SELECT 'MNU_INVE_ORDENTRASPA' UNION SELECT 'VEN_CFDI_GENERAR' UNION SELECT 'VEN_CFDI_VER_DOC' UNION SELECT 'VEN_CFDI_ENVI_DOC' UNION SELECT 'VEN_FLU_VENT' UNION SELECT 'VEN_REM_PAGAR' UNION SELECT 'VEN_REM_CFDI' UNION SELECT 'VEN_REM_REIMPRIM') p;
INSERT INTO permisos_usuario SELECT 'vendedor', permiso FROM permisos_usuario WHERE username = 'admin' AND permiso NOT IN ('MNU_INVE_ORDENCOMPRA', 'MNU_INVE_ORDENTRASPA', 'VEN_REM_REIMPRIM');
INSERT INTO impresoras VALUES (@@hostname, 'impresoraRemision', 'Remisiones', 1), (@@hostname, 'impresoraReportes', 'Reportes', 1);
INSERT INTO tipos_equipo VALUES (1, 'VENTA'), (2, 'PAGOS');
INSERT INTO equipos VALUES (@@hostname, 1);
INSERT INTO parametros VALUES ('FOLIO_ROJO_REMISIONES', 1);

-- Clientes: 1 persona fisica con credito, 2 persona moral sin credito, 3 persona fisica con credito y aun sin cuenta
INSERT INTO clientes VALUES (1, 'F', 'JUAN', 'PEREZ', 'LOPEZ', 1, 'juan.perez@example.com'), (2, 'M', 'CONSTRUCTORA DEL VALLE SA DE CV', NULL, NULL, 0, 'compras@example.com'),
 (3, 'F', 'ANA', 'RAMIREZ', 'SOTO', 1, 'ana.ramirez@example.com');
INSERT INTO domicilios VALUES (1, 1, 'HIDALGO', '12', 'CENTRO', '76000', 'MORELOS Y ALLENDE', 'PORTON VERDE'), (2, 2, 'AV. INDUSTRIAS', '450', 'PARQUE INDUSTRIAL', '76100', 'CALLE 3 Y CALLE 4', 'NAVE 7'),
 (3, 3, 'MORELOS', '8', 'SAN JOSE', '76020', 'ZARAGOZA Y GUERRERO', 'CASA AZUL');

-- Catalogos de ventas
INSERT INTO tipos_remision VALUES (1, 'PEDIDO'), (2, 'CREDITO'), (3, 'NOTA SIN ENVIO'), (4, 'TRASPASO'), (5, 'ORDEN DE COMPRA'), (6, 'ORDEN DE TRASPASO');
INSERT INTO productos VALUES (1, 'CEM001', 'CEMENTO GRIS 50 KG', 250, 40), (2, 'VAR038', 'VARILLA 3/8 12 M', 180, 28.8), (3, 'BLK015', 'BLOCK 15X20X40', 12.5, 2), (4, 'ARE001', 'ARENA M3', 400, 64);
INSERT INTO formas_pago VALUES (1, 'EFECTIVO', 0), (2, 'TARJETA DE DEBITO', 1), (3, 'TRANSFERENCIA', 1), (4, 'CHEQUE', 1), (9, 'CREDITO', 0);

-- Remisiones: 1001 sin imprimir, 1002 impresa, 1003 cancelada, 1004 pagada, 1005 en cinta con envio; cotizacion 501
INSERT INTO remisiones (idRemision, consecutivo, numeroCotizacion, idTipo, idCliente, direccion, entrecalles, referencias, idSucursal, total, estatus, fechaCreacion, usuarioCreacion, numeroImpresion, impreso, pagado) VALUES
 (1, 1001, 0, 2, 1, 'HIDALGO 12, CENTRO', 'MORELOS Y ALLENDE', 'PORTON VERDE', 1, 1450, 'PENDIENTE', '2026-12-01 10:00:00', 'admin', 0, 0, 0),
 (2, 1002, 0, 1, 2, 'AV. INDUSTRIAS 450', 'CALLE 3 Y CALLE 4', 'NAVE 7', 1, 864.2, 'PENDIENTE', '2026-12-02 11:00:00', 'admin', 1, 1, 0),
 (3, 1003, 0, 2, 2, 'AV. INDUSTRIAS 450', 'CALLE 3 Y CALLE 4', 'NAVE 7', 1, 290, 'CANCELADO', '2026-12-03 12:00:00', 'admin', 1, 1, 0),
 (4, 1004, 0, 1, 1, 'HIDALGO 12, CENTRO', 'MORELOS Y ALLENDE', 'PORTON VERDE', 1, 580, 'PAGADO', '2026-12-04 09:30:00', 'admin', 1, 1, 1),
 (5, 1005, 0, 1, 2, 'AV. INDUSTRIAS 450', 'CALLE 3 Y CALLE 4', 'NAVE 7', 1, 464, 'PENDIENTE', '2026-12-05 16:00:00', 'admin', 1, 1, 0),
 (6, 0, 501, 1, 1, 'HIDALGO 12, CENTRO', 'MORELOS Y ALLENDE', 'PORTON VERDE', 1, 290, 'COTIZACION', '2026-12-06 13:00:00', 'admin', 0, 0, 0);
UPDATE remisiones SET fechaPago = '2026-12-04 10:00:00', usuarioPago = 'admin', idSucursalPago = 1 WHERE idRemision = 4;
INSERT INTO productos_remision (idRemision, idProducto, codigoInterno, cantidad, descripcion, precio, iva, total, cantidadVenta, agrupadorPagina) VALUES
 (1, 1, 'CEM001', 4, 'CEMENTO GRIS 50 KG', 250, 40, 1160, 4, 1),
 (1, 3, 'BLK015', 10, 'BLOCK 15X20X40', 12.5, 2, 145, 10, 1),
 (1, 3, 'BLK015', 10, 'BLOCK 15X20X40', 12.5, 2, 145, 10, 2),
 (2, 2, 'VAR038', 4, 'VARILLA 3/8 12 M', 180, 28.8, 835.2, 4, 1),
 (2, 3, 'BLK015', 2, 'BLOCK 15X20X40', 12.5, 2, 29, 2, 2),
 (3, 1, 'CEM001', 1, 'CEMENTO GRIS 50 KG', 250, 40, 290, 1, 1),
 (4, 1, 'CEM001', 2, 'CEMENTO GRIS 50 KG', 250, 40, 580, 2, 1),
 (5, 4, 'ARE001', 1, 'ARENA M3', 400, 64, 464, 1, 1),
 (6, 1, 'CEM001', 1, 'CEMENTO GRIS 50 KG', 250, 40, 290, 1, 1);
INSERT INTO flujo_remision VALUES (1, 0, 'PENDIENTE', NULL), (2, 0, 'IMPRESO', NULL), (3, 0, 'CANCELADO', NULL), (4, 0, 'IMPRESO', NULL), (5, 0, 'EN_CINTA', NULL);

-- Tickets del dia: 1 sin facturar, 2 timbrado sin formatos
INSERT INTO tickets VALUES (1, DATE_FORMAT(CURDATE(), '%y%m%d'), 1, 1, 580, 'PAGADO', NOW()), (2, DATE_FORMAT(CURDATE(), '%y%m%d'), 2, 1, 290, 'PAGADO', NOW());
INSERT INTO productos_ticket (idTicket, idProducto, codigoInterno, cantidad, descripcion, precio, iva, total, cantidadVenta) VALUES
 (1, 1, 'CEM001', 2, 'CEMENTO GRIS 50 KG', 250, 40, 580, 2),
 (2, 1, 'CEM001', 1, 'CEMENTO GRIS 50 KG', 250, 40, 290, 1);

-- Creditos
-- El cliente 1 con un maximo de 5000, la nota 1004 y dos cargos sin procesar y un abono; el cliente 2 sin credito
INSERT INTO creditos VALUES (1, 1, -680, 5000, '2026-12-01 09:00:00', 'admin', '2026-12-07 12:00:00', 'admin');
INSERT INTO movimientos_credito (idCredito, tipo, origen, fechaOrigen, idSucursal, folio, comentarios, montoInicial, monto, montoFinal, idFormaPago, referencia, idRemision, procesado, fechaCreacion, usuarioCreacion) VALUES
 (1, 'CARGO', 'REMISION', '2026-12-04 09:30:00', 1, 1004, 'NOTA 1004 A CREDITO', 0, -580, -580, -1, '', 4, 0, '2026-12-04 09:35:00', 'admin'),
 (1, 'CARGO', 'NINGUNO', '2026-12-05 10:00:00', 1, 0, 'FLETE', -580, -300, -880, -1, '', 0, 0, '2026-12-05 10:00:00', 'admin'),
 (1, 'CARGO', 'NINGUNO', '2026-12-06 10:00:00', 1, 0, 'MANIOBRAS', -880, -200, -1080, -1, '', 0, 0, '2026-12-06 10:00:00', 'admin'),
 (1, 'ABONO', 'NINGUNO', '2026-12-07 12:00:00', 1, 0, 'ABONO EN EFECTIVO', -1080, 400, -680, 1, '', 0, 0, '2026-12-07 12:00:00', 'admin');

-- Impresion: los folios rojos de la 1002 impresa; para las pruebas de impresion, 1020 sin imprimir (paginas 1 y 2) y 1021 impresa ya en proceso
INSERT INTO folios_rojos (idElemento, elemento, numeroFolios, consecutivoElemento, abreviaturaSucursal, usuarioCreacion, fechaCreacion) VALUES (2, 'REMISION', 2, 1002, 'MTZ', 'admin', '2026-12-02 11:05:00');
INSERT INTO remisiones (idRemision, consecutivo, numeroCotizacion, idTipo, idCliente, direccion, entrecalles, referencias, idSucursal, total, estatus, fechaCreacion, usuarioCreacion, numeroImpresion, impreso, pagado) VALUES
 (20, 1020, 0, 1, 1, 'HIDALGO 12, CENTRO', 'MORELOS Y ALLENDE', 'PORTON VERDE', 1, 1595, 'PENDIENTE', '2026-12-07 10:00:00', 'admin', 0, 0, 0),
 (21, 1021, 0, 1, 2, 'AV. INDUSTRIAS 450', 'CALLE 3 Y CALLE 4', 'NAVE 7', 1, 290, 'PENDIENTE', '2026-12-07 11:00:00', 'admin', 1, 1, 0);
INSERT INTO productos_remision (idRemision, idProducto, codigoInterno, cantidad, descripcion, precio, iva, total, cantidadVenta, agrupadorPagina) VALUES
 (20, 1, 'CEM001', 5, 'CEMENTO GRIS 50 KG', 250, 40, 1450, 5, 1),
 (20, 3, 'BLK015', 10, 'BLOCK 15X20X40', 12.5, 2, 145, 10, 2),
 (21, 1, 'CEM001', 1, 'CEMENTO GRIS 50 KG', 250, 40, 290, 1, 1);
INSERT INTO flujo_remision VALUES (20, 0, 'PENDIENTE', NULL), (21, 0, 'EN_PROCESO', NULL);


-- Envios, pagos y notificaciones: 1005 sale de MATRIZ a SUCURSAL NORTE; pago en efectivo de 1004; 1061 impresa, sin envio ni pago
INSERT INTO envios (idRemision, tipo, idSucursalOrigen, idSucursalDestino, numeroViaje, estatus, leyendaModoEnvio, comentarios, consecutivo, usuarioCreacion, fechaCreacion) VALUES (5, 'SALIDA', 1, 2, 0, 'EN_CINTA', 'ENTREGA EN SUCURSAL NORTE', 'CLIENTE RECOGE', 1005, 'admin', '2026-12-05 16:30:00');
INSERT INTO pagos (elemento, idElemento, idFormaPago, monto, fecha, fechaElemento, maquina, estatus, cambio, usuarioReportar, usuario, consecutivoElemento, idSucursalElemento) VALUES ('REMISION', 4, 1, 580, '2026-12-04 10:00:00', '2026-12-04 09:30:00', @@hostname, 'NORMAL', 20, 'admin', 'admin', 1004, 1);
INSERT INTO remisiones (idRemision, consecutivo, numeroCotizacion, idTipo, idCliente, direccion, idSucursal, total, estatus, fechaCreacion, usuarioCreacion, numeroImpresion, impreso, pagado) VALUES (61, 1061, 0, 1, 1, 'HIDALGO 12, CENTRO', 1, 464, 'PENDIENTE', '2026-12-07 10:00:00', 'admin', 1, 1, 0);
INSERT INTO productos_remision (idRemision, idProducto, codigoInterno, cantidad, descripcion, precio, iva, total, cantidadVenta) VALUES (61, 4, 'ARE001', 1, 'ARENA M3', 400, 64, 464, 1);
INSERT INTO flujo_remision VALUES (61, 0, 'IMPRESO', NULL);
-- 1006 impresa, sin pagar, con su envio de SALIDA en el viaje 1 (los de la pantalla van en el viaje 0)
INSERT INTO remisiones (idRemision, consecutivo, numeroCotizacion, idTipo, idCliente, direccion, idSucursal, total, estatus, fechaCreacion, usuarioCreacion, numeroImpresion, impreso, pagado) VALUES (7, 1006, 0, 1, 2, 'AV. INDUSTRIAS 450', 1, 580, 'PENDIENTE', '2026-12-08 10:00:00', 'admin', 1, 1, 0);
INSERT INTO productos_remision (idRemision, idProducto, codigoInterno, cantidad, descripcion, precio, iva, total, cantidadVenta) VALUES (7, 1, 'CEM001', 2, 'CEMENTO GRIS 50 KG', 250, 40, 580, 2);
INSERT INTO flujo_remision VALUES (7, 0, 'IMPRESO', NULL), (7, 1, 'EN_RUTA', NULL);
INSERT INTO folios_rojos (idElemento, elemento, numeroFolios, consecutivoElemento, abreviaturaSucursal, usuarioCreacion, fechaCreacion) VALUES (7, 'REMISION', 1, 1006, 'MTZ', 'admin', '2026-12-08 10:05:00');
INSERT INTO envios (idRemision, tipo, idSucursalOrigen, idSucursalDestino, numeroViaje, estatus, leyendaModoEnvio, comentarios, consecutivo, usuarioCreacion, fechaCreacion) VALUES (7, 'SALIDA', 1, 2, 1, 'EN_RUTA', 'ENTREGA EN SUCURSAL NORTE', '', 1006, 'admin', '2026-12-08 10:30:00');


-- Facturacion: settings of this machine (folders made by scripts/servicios.sh, stand-ins on ports derived from the database's)
INSERT INTO configuracion_contpaqi VALUES ('VENTAS', @@hostname, 1, 'LOCAL', 'A', '4', 1, CONCAT('/tmp/ventas-facturacion-', @@port, '/empresa'), CONCAT('/tmp/ventas-facturacion-', @@port, '/comprobantes/'), CONCAT('http://127.0.0.1:', @@port + 2000));
INSERT INTO configuracion_correo VALUES ('001', '127.0.0.1', @@port + 3000, 0, NULL, NULL, 'facturas@example.com');
INSERT INTO datos_fiscales (idDatosFiscales, idCliente, rfc, nombreRazonSocial, calle, numeroExterior, colonia, codigoPostal, municipio, estado, pais, correo, correo2, regimenFiscal, usoCfdi) VALUES
 (1, 1, 'PELJ800101AB1', 'JUAN PEREZ LOPEZ', 'HIDALGO', '12', 'CENTRO', '76000', 'QUERETARO', 'QUERETARO', 'MEXICO', 'juan.perez@example.com', NULL, '612', 'G03'),
 (2, 2, 'CVA010203XY4', 'CONSTRUCTORA DEL VALLE', 'AV. INDUSTRIAS', '450', 'PARQUE INDUSTRIAL', '76100', 'QUERETARO', 'QUERETARO', 'MEXICO', 'compras@example.com', 'pagos@example.com', '601', 'G01'),
 (3, 0, 'XAXX010101000', 'PUBLICO EN GENERAL', 'AV. JUAREZ', '100', 'CENTRO', '76000', 'QUERETARO', 'QUERETARO', 'MEXICO', NULL, NULL, '616', 'S01');
INSERT INTO sat_forma_pago VALUES ('01', 'EFECTIVO', 1), ('03', 'TRANSFERENCIA ELECTRONICA DE FONDOS', 1), ('04', 'TARJETA DE CREDITO', 1), ('99', 'POR DEFINIR', 1), ('02', 'CHEQUE NOMINATIVO', 0);
INSERT INTO sat_metodo_pago VALUES ('PUE', 'PAGO EN UNA SOLA EXHIBICION', 1), ('PPD', 'PAGO EN PARCIALIDADES O DIFERIDO', 1);
INSERT INTO sat_regimen_fiscal VALUES ('601', 'GENERAL DE LEY PERSONAS MORALES', 1), ('612', 'PERSONAS FISICAS CON ACTIVIDADES EMPRESARIALES', 1), ('616', 'SIN OBLIGACIONES FISCALES', 1), ('626', 'REGIMEN SIMPLIFICADO DE CONFIANZA', 1);
INSERT INTO sat_uso_cfdi VALUES ('G01', 'ADQUISICION DE MERCANCIAS', 1), ('G03', 'GASTOS EN GENERAL', 1), ('S01', 'SIN EFECTOS FISCALES', 1), ('P01', 'POR DEFINIR', 0);
-- Ticket 2 stamped earlier with folio A1 (the SDK stand-in's counter starts past it), formats never generated
INSERT INTO documentos_contpaqi (elemento, idElemento, consecutivoElemento, idSucursal, serie, folio, codigoConcepto, idDatosFiscales, timbrado, documentosGenerados, uuid, regimenFiscal, usoCfdi, razonSocialGenerica, correoGenerico, formaPago, metodoPago, moneda, tipoCambio, parcialidades, usuarioCreacion, usuarioModificacion, usuarioTimbrado, fechaCreacion) VALUES
 ('TICKET', 2, 2, 1, 'A', 1, '4', 3, 1, 0, UUID(), '616', 'S01', 'MARIA GOMEZ', 'maria.gomez@example.com', '01', 'PUE', 1, 1, 1, 'admin', 'admin', 'admin', NOW());


